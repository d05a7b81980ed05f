using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using DRAROVIO.Business;
using DRAROVIO.Business.BLL_Permission;
using DRAROVIO.BusinessCenter;
using DRAROVIO.BusinessCenter.CommonForm;
using DRAROVIO.Common;
using DRAROVIO.Core;
using DRAROVIO.DB;
using DRAROVIO.Interfaces;
using DRAROVIO.Library;
using DRAROVIO.Library.CommonClass;
using DRAROVIO.Library.Entry;
using DRAROVIO.Tests.Business;
using DRAROVIO.Tests.Core;
using Xunit;
using static DRAROVIO.Tests.FormDriver;

namespace DRAROVIO.Tests.BusinessCenter
{
    /// <summary>
    /// The forms share the program's one main window, so they are not run beside other tests.
    /// </summary>
    [CollectionDefinition("BusinessCenter", DisableParallelization = true)]
    public class BusinessCenterCollection { }

    /// <summary>
    /// The five document forms of the business-centre module as a new user works them: logged in
    /// as the seeded administrator, the form opened by its button on the module's page, a document
    /// added with two lines (one of them through a picker), saved with a number, found by the
    /// search panel, approved, unapproved and printed; a required field left empty is refused with
    /// the form's message. Message boxes and dialogs are answered by timers, as a user would.
    /// </summary>
    [Collection("BusinessCenter")]
    public class BusinessCenterTests
    {
        const string Customer = "C913";
        const string Spec = "W13-28";
        const string GeneralSpec = "G913-60";
        const string PlanProduct = "P913ABCDEF0123456789ABCDEF012345";

        #region the program, its forms and their dialogs

        private static bool _Seeded;

        private static frmMain Login()
        {
            frmMain main = FormDriver.Login();
            if (!_Seeded) Seed();
            return main;
        }

        /// <summary>
        /// Base data of the business database the forms pick from: a customer with a wool spec, a
        /// driver, two dyes, a recipe, a dye plan's vat of the customer and a pack of his.
        /// </summary>
        private static void Seed()
        {
            Exec("REPLACE INTO dt_Customer (CustomerCode, CustomerName, ZJM, f_id) VALUES (@p0, @p1, @p2, @p3)", Customer, "十三号客户", "SSH", "CUST913");
            Exec("REPLACE INTO dt_customer_wool (f_id, f_customer_code, f_WoolSpec, f_stand_wt) VALUES (@p0, @p1, @p2, @p3)", "W913", Customer, Spec, 10m);
            Exec("REPLACE INTO dt_WoolSpec (DocNo, SpecName, StandWT) VALUES (@p0, @p1, @p2)", "WS913", GeneralSpec, 12m);
            Exec("REPLACE INTO dt_WoolSpec (DocNo, f_id, SpecName, StandWT) VALUES (@p0, @p0, @p1, @p2)", "W913", Spec, 10m);
            Exec("REPLACE INTO dt_Drivers (DriverNo, DriverName, CardNo, Phone) VALUES (@p0, @p1, @p2, @p3)", "DR913", "王师傅", "京A913", "13900000913");
            Exec("REPLACE INTO dt_Dye (DocNo, DyeName) VALUES (@p0, @p1)", "DY913A", "酸性红913");
            Exec("REPLACE INTO dt_Dye (DocNo, DyeName) VALUES (@p0, @p1)", "DY913B", "酸性蓝913");
            // The customer's recipe R913: 1.5 kg of a dye per 100 kg of wool.
            Exec("REPLACE INTO tb_CustomerColor (GUID, ColorID, ColorName, CustomerCode) VALUES (@p0, @p1, @p2, @p3)", "CC913", "R913", "大红", Customer);
            Exec("DELETE FROM tb_CustomerColorDetail WHERE GUID = @p0", "CC913");
            Exec("INSERT INTO tb_CustomerColorDetail (GUID, Queue, ColorID, DyeName, WT) VALUES (@p0, @p1, @p2, @p3, @p4)", "CC913", 1m, "R913", "酸性红913", 1.5m);
            // A dye plan with a vat of the customer's spec to confirm out of the dye house, and a pack
            // of his (packs come from the packing system); what a stopped run left on them goes.
            Exec("DELETE FROM tb_PlaneSIs WHERE VatRowID = @p0", "RW913");
            Exec("DELETE FROM tb_SODetail WHERE f_related_order_rowIndex = @p0", "OR913");
            Exec("REPLACE INTO tb_DyePlaneNew (PlaneID, DocDate, WorkType, FlagApp) VALUES (@p0, NOW(), @p1, 'Y')", "PL913", "白班");
            Exec("DELETE FROM tb_DyePlaneNewDetail WHERE PlaneID = @p0", "PL913");
            Exec("INSERT INTO tb_DyePlaneNewDetail (RowID, PlaneID, VatID, VatSort, ContactNo, ProductCode, CustomerCode, WoolSpec, WT, Status, ColorGUID) VALUES (@p0, @p1, '3#', 1, @p2, @p3, @p4, @p5, @p6, 1, 'CC913')",
                "RW913", "PL913", "HT913", PlanProduct, Customer, Spec, 500m);
            Exec("REPLACE INTO tb_pack (f_id, f_order_date, f_customer_id, f_related_order_rowIndex, f_product_id, f_color_code, f_color_name, f_stand_pack_qty, f_pack_wt, f_batch_no, f_current_state) VALUES (@p0, NOW(), @p1, @p2, @p3, @p4, @p5, @p6, @p7, @p8, 0)",
                "PK913", Customer, "OR913", "W913", "R913", "大红", 6m, 30m, "BN913");
            _Seeded = true;
        }

        private static T Open<T>(string moduleButton) where T : Form
        {
            return OpenByModuleButton<T>(Login(), moduleButton);
        }

        private static readonly Action<Form> Yes = f => f.DialogResult = DialogResult.Yes;
        private static readonly Action<Form> No = f => f.DialogResult = DialogResult.No;
        private static readonly Action<Form> Ok = f => f.Close();

        /// <summary>
        /// A picker or dialog of the module: <paramref name="work"/> works it, then 确定 is clicked.
        /// </summary>
        private static Action<Form> Pick(Action<Form> work = null)
        {
            return f =>
            {
                work?.Invoke(f);
                Field<SimpleButton>(f, "btnOk").PerformClick();
            };
        }

        /// <summary>
        /// Runs <paramref name="act"/>; each modal window it opens is handled by the next of
        /// <paramref name="handlers"/> (closed when none is left). Returns the windows' captions,
        /// with the text of message boxes.
        /// </summary>
        private static List<string> Run(Action act, params Action<Form>[] handlers)
        {
            var shown = new List<string>();
            // Windows open before (such as the dialog a handler works in) are not this call's.
            var seen = new HashSet<Form>(Application.OpenForms.Cast<Form>());
            var queue = new Queue<Action<Form>>(handlers);
            Exception failure = null;
            var timer = new Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f.Visible && f.Modal && !seen.Contains(f)).ToList())
                {
                    seen.Add(f);
                    FieldInfo text = f.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic);
                    shown.Add(text == null ? f.Text : f.Text + ":" + text.GetValue(f));
                    if (queue.Count == 0) { f.Close(); continue; }
                    // Worked after this tick, so that the dialogs it opens in turn are seen too.
                    Action<Form> handler = queue.Dequeue();
                    Form dialog = f;
                    dialog.BeginInvoke((Action)(() =>
                    {
                        try { handler(dialog); }
                        catch (Exception ex) { failure = failure ?? ex; dialog.Close(); }
                    }));
                }
            };
            timer.Start();
            try { act(); }
            finally { timer.Dispose(); }
            if (failure != null) throw new Exception("in a dialog: " + failure.Message, failure);
            return shown;
        }

        /// <summary>
        /// Clicks a button of the form's toolbar.
        /// </summary>
        private static List<string> Click(frmBaseBusinessForm form, string button, params Action<Form>[] handlers)
        {
            IButtonInfo info = Field<ButtonInfoList>(form, "_buttons").GetButtonByName(button);
            Assert.True(info != null && info.Enable, button + " is not there or not enabled");
            return Run(() => ((DevExpress.XtraBars.BarItem)info.Button).PerformClick(), handlers);
        }

        /// <summary>
        /// Clicks a custom button (by its index) of a grid's navigator.
        /// </summary>
        private static List<string> Navigate(Form form, string grid, int button, params Action<Form>[] handlers)
        {
            GridControl gc = Field<GridControl>(form, grid);
            return Run(() => gc.EmbeddedNavigator.PerformButtonClick(gc.EmbeddedNavigator.Buttons.CustomButtons[button]), handlers);
        }

        /// <summary>
        /// Clicks a button of the search panel.
        /// </summary>
        private static List<string> Press(Form form, string button, params Action<Form>[] handlers)
        {
            return Run(() => Field<SimpleButton>(form, button).PerformClick(), handlers);
        }

        /// <summary>
        /// Opens the list page (查询), searches by its search panel and focuses the document's row; returns it (null when not found).
        /// </summary>
        private static DataRow Find(Form form, string keyField, string key, params object[] searchValues)
        {
            Click((frmBaseBusinessForm)form, "btnSearch");
            Press(form, "btnEmpty");
            for (int i = 0; i < searchValues.Length; i += 2) Set(form, (string)searchValues[i], searchValues[i + 1]);
            Press(form, "btnQuery");
            GridView gvSummary = Field<GridView>(form, "gvSummary");
            for (int h = 0; h < gvSummary.RowCount; h++)
            {
                DataRow row = gvSummary.GetDataRow(h);
                if (ConvertEx.ToString(row[keyField]) != key) continue;
                gvSummary.FocusedRowHandle = h;
                return row;
            }
            return null;
        }

        private static string PdfText(string report)
        {
            return FormDriver.PdfText(Path.Combine(Path.GetTempPath(), "FastReport.StandIn", report + ".pdf"));
        }

        private static void DeletePdf(string report)
        {
            File.Delete(Path.Combine(Path.GetTempPath(), "FastReport.StandIn", report + ".pdf"));
        }

        private static string Editor(Form form, string editor)
        {
            return ConvertEx.ToString(Field<BaseEdit>(form, editor).EditValue);
        }

        /// <summary>
        /// Clicks the button of a grid cell's editor (a picker), as a user does in the focused row.
        /// </summary>
        private static List<string> PressCell(Form form, string view, string column, params Action<Form>[] handlers)
        {
            GridView gv = Field<GridView>(form, view);
            gv.FocusedColumn = Field<DevExpress.XtraGrid.Columns.GridColumn>(form, column);
            gv.ShowEditor();
            ButtonEdit editor = (ButtonEdit)gv.ActiveEditor;
            List<string> shown = Run(() => editor.PerformClick(editor.Properties.Buttons[0]), handlers);
            return shown;
        }

        /// <summary>
        /// Ticks the check box cell of a row of a grid, as a user clicks it.
        /// </summary>
        private static void Tick(Form form, string view, string column, int rowHandle)
        {
            GridView gv = Field<GridView>(form, view);
            gv.FocusedRowHandle = rowHandle;
            gv.FocusedColumn = Field<DevExpress.XtraGrid.Columns.GridColumn>(form, column);
            gv.ShowEditor();
            ((CheckEdit)gv.ActiveEditor).Checked = true;
        }

        /// <summary>
        /// Right-clicks a cell of a grid and clicks the item of the row menu with the caption.
        /// </summary>
        private static List<string> RowMenu(Form form, string view, int rowHandle, string column, string caption, params Action<Form>[] handlers)
        {
            GridView gv = Field<GridView>(form, view);
            // The right button pressed and released on the middle of the cell as shown; the menu the
            // form fills is taken instead of popping up.
            DataGridView dgv = gv.GridControl.Controls.OfType<DataGridView>().Single();
            int index = dgv.Columns.Cast<DataGridViewColumn>().Single(c => c.Tag == gv.Columns[column]).Index;
            System.Drawing.Rectangle cell = dgv.GetCellDisplayRectangle(index, rowHandle, true);
            Assert.False(cell.IsEmpty, column + " is not shown");
            DevExpress.XtraGrid.Menu.GridViewMenu menu = null;
            PopupMenuShowingEventHandler take = (s, e) => { menu = e.Menu; e.Allow = false; };
            gv.PopupMenuShowing += take;
            try { MouseClick(dgv, new System.Drawing.Point(cell.X + cell.Width / 2, cell.Y + cell.Height / 2), MouseButtons.Right); }
            finally { gv.PopupMenuShowing -= take; }
            var item = menu.Items.Cast<DevExpress.Utils.Menu.DXMenuItem>().FirstOrDefault(i => i.Caption == caption);
            Assert.True(item != null, caption + " is not in the row menu");
            return Run(() => item.PerformClick(), handlers);
        }

        /// <summary>
        /// The newest printout of the grids (the stand-in writes them as text files).
        /// </summary>
        private static string GridPrintout(Action print)
        {
            string dir = Path.Combine(Path.GetTempPath(), "DRAROVIO-print-13");
            if (Directory.Exists(dir)) Directory.Delete(dir, true);
            Environment.SetEnvironmentVariable("DRAROVIO_PRINT_DIR", dir);
            Environment.SetEnvironmentVariable("DRAROVIO_PRINT_QUIET", "1");
            print();
            return File.ReadAllText(Directory.GetFiles(dir).Single());
        }

        private static object Exec(string sql, params object[] values)
        {
            IDatabase db = DatabaseFactory.CreateDatabase(DatabaseType.MySQL, "");
            db.ConnectionString = TestDb.ConnectionString(DatabaseType.MySQL, "DyeingFactory_Business");
            CommandHelper cmd = db.CreateCommand(sql);
            for (int i = 0; i < values.Length; i++)
                cmd.AddParam("@p" + i, values[i] is decimal ? DbType.Decimal : DbType.String, values[i], ParameterDirection.Input);
            return db.ExecuteScalar(cmd.Command);
        }

        #endregion

        [Fact]
        public void DeliveryNoteIsAddedWithStockPickedPacksImportedAndATypedLineSavedFoundApprovedUnapprovedAndPrinted()
        {
            // The plan's vat confirmed out of the dye house: imported by the plan's number, the weight
            // out typed, saved and approved at once; it is the customer's stock.
            frmPlaneSI confirmation = Open<frmPlaneSI>("btnPlaneSI");
            string confirmationNo = null;
            try
            {
                Assert.Empty(Click(confirmation, "btnAdd"));
                Set(confirmation, "txtRefPlaneID", "PL913");
                Assert.Empty(Click(confirmation, "btnImport"));
                Assert.Empty(Run(() => TypeCells(Field<GridView>(confirmation, "gvDetail"), "WT", 480m)));
                Assert.Equal(3, Click(confirmation, "btnSave", Yes, Yes).Count);
                confirmationNo = Editor(confirmation, "txtDocNo");
                Assert.StartsWith("QR", confirmationNo);
                // Opened again by 查看, the line shows its colour card.
                Assert.NotNull(Find(confirmation, "DocNo", confirmationNo, "txt_DocNo", confirmationNo));
                Assert.Empty(Click(confirmation, "btnView"));
                GridView confirmed = Field<GridView>(confirmation, "gvDetail");
                Assert.Equal("R913 大红", confirmed.GetRowCellValue(0, "ColorID") + " " + confirmed.GetRowCellValue(0, "ColorName"));
            }
            finally { confirmation.Close(); }

            frmSO form = Open<frmSO>("btnSO");
            string docNo = null;
            try
            {
                Assert.Empty(Click(form, "btnAdd"));
                // A typed line: its weight follows the single weight (g) and the quantity.
                Navigate(form, "gcDetail", 0);
                GridView lines = Field<GridView>(form, "gvDetail");
                Assert.Empty(Run(() => TypeCells(lines, "ProductCode", "W913", "WoolSpec", Spec, "SingleWeight", 10000m, "TotalQty", 2m, "Price", 10m)));
                Assert.Equal(20m, ConvertEx.ToDecimal(lines.GetRowCellValue(0, "WT")));
                // Without a customer neither the stock, the packs nor the note can be had.
                Assert.Contains("警告:客户信息不能为空！", Navigate(form, "gcDetail", 3));
                Assert.Contains("警告:请先选择客户！", Click(form, "btnImport"));
                Assert.Contains("警告:客户编号不能为空!", Click(form, "btnSave"));
                Assert.True(form.IsAddMode);

                Set(form, "txtCustomerCode", Customer);
                // The confirmed vat picked from the customer's stock; its quantity and price typed, it
                // keeps its weight, having no single weight.
                Navigate(form, "gcDetail", 3, Pick(f =>
                {
                    GridView stock = Field<GridView>(f, "gvResult");
                    stock.FocusedRowHandle = Enumerable.Range(0, stock.RowCount).Single(h => ConvertEx.ToString(stock.GetRowCellValue(h, "VatName")) == "3#");
                }));
                lines.FocusedRowHandle = 1;
                Assert.Empty(Run(() => TypeCells(lines, "TotalQty", 5m, "Price", 12m)));
                Assert.Equal(480m, ConvertEx.ToDecimal(lines.GetRowCellValue(1, "WT")));
                // The customer's pack by 我要出库.
                Click(form, "btnImport", Pick(f => Assert.Equal(1, Field<GridView>(f, "gvSummary").RowCount)));
                Assert.Equal(3, lines.RowCount);
                Assert.Equal(PlanProduct, ConvertEx.ToString(lines.GetRowCellValue(1, "ProductCode")));
                Assert.Equal("W913", ConvertEx.ToString(lines.GetRowCellValue(2, "ProductCode")));

                // The driver through his picker.
                Run(() => Field<ButtonEdit>(form, "txtCarNo").PerformClick(Field<ButtonEdit>(form, "txtCarNo").Properties.Buttons[0]), Pick());
                Assert.Equal("京A913", Editor(form, "txtCarNo"));

                // Saved without approving now: the number (the customer's with S for C) comes back.
                List<string> saved = Click(form, "btnSave", No);
                docNo = Editor(form, "txtDocNo");
                Assert.True(saved.Count == 1 && saved[0].StartsWith("确认:当前单据保存成功"), string.Join(" | ", saved));
                Assert.StartsWith("S913", docNo);
                Assert.True(form.IsViewMode);
                Assert.Equal(3, new bllSO().GetDataByKey(docNo, false).Tables["tb_SODetail"].Rows.Count);

                DataRow found = Find(form, "DocNo", docNo, "txt_DocNo", docNo);
                Assert.NotNull(found);
                Assert.Equal(530m, ConvertEx.ToDecimal(found["TotalWT"]));
                // Shipped in full, the vat is no longer in stock; the line keeps the stock's batch and colour.
                Click(form, "btnEdit");
                Navigate(form, "gcDetail", 3, f => { Assert.Equal(0, Field<GridView>(f, "gvResult").RowCount); f.Close(); });
                Click(form, "btnCancel", Yes);
                DataRow shipped = new bllSO().GetDataByKey(docNo, false).Tables["tb_SODetail"].Select("VatID = '3#'").Single();
                object batchNo = new bllPlaneSI().GetDataByKey(confirmationNo, false).Tables["tb_PlaneSIs"].Rows[0]["BatchNo"];
                Assert.Equal(32, ConvertEx.ToString(batchNo).Length);
                Assert.Equal(batchNo, shipped["BatchNo"]);
                Assert.Equal("R913 大红", shipped["ColorID"] + " " + shipped["ColorName"]);

                // Approved, the vat delivered as far as it was confirmed out (480 of the plan's 500) is
                // 已出库 and no longer unshipped; unapproved, it is listed again.
                Func<bool> unshipped = () => new bllSO().GetCustomerNSO(Customer).Select("RowID = 'RW913'").Length == 1;
                Click(form, "btnApproval", Yes, Ok);
                Assert.Equal("Y", ConvertEx.ToString(Find(form, "DocNo", docNo, "txt_DocNo", docNo)["FlagApp"]));
                Assert.Equal(8, ConvertEx.ToInt(Exec("SELECT Status FROM tb_DyePlaneNewDetail WHERE RowID = 'RW913'")));
                Assert.False(unshipped());
                Click(form, "btnUnApproval", Yes, Ok);
                Assert.NotEqual("Y", ConvertEx.ToString(Find(form, "DocNo", docNo, "txt_DocNo", docNo)["FlagApp"]));
                Assert.True(unshipped());

                DeletePdf("rptSO");
                Assert.Single(Click(form, "btnPrint", PrintReport("rptSO")));
                Assert.Contains(docNo, PdfText("rptSO"));
            }
            finally
            {
                if (docNo != null) new bllSO().Delete(docNo);
                if (confirmationNo != null) new bllPlaneSI().Delete(confirmationNo);
                form.Close();
            }
        }

        [Fact]
        public void StockInTakesTheTickedLinesOfTheCustomersApprovedOrder()
        {
            // An approved order of the customer with two lines not taken in yet.
            string orderId = "OD913-" + DateTime.Now.ToString("HHmmssfff");
            Exec("INSERT INTO tb_customer_order (f_id, f_order_code, f_order_date, f_customer_code, CustomerName, f_current_state, FlagApp) VALUES (@p0, @p0, NOW(), @p1, '十三号客户', 1, 'Y')", orderId, Customer);
            for (int i = 1; i <= 2; i++)
                Exec("INSERT INTO tb_customer_order_detail (f_id, f_order_id, f_order_code, f_product_id, f_WoolSpec, f_color_name, f_wt, f_qty, f_sort, f_current_state) VALUES (@p0, @p1, @p1, 'W913', @p2, '大红', @p3, @p4, @p4, 1)",
                    orderId + "-" + i, orderId, Spec, 10m * i, (decimal)i);
            frmPO form = Open<frmPO>("btnSI");
            string docNo = null;
            try
            {
                Assert.Empty(Click(form, "btnAdd"));
                Assert.Contains("警告:客户编号不能为空!", Click(form, "btnImport"));
                Set(form, "txtCustomerCode", Customer);
                // Both lines of the order ticked in the import dialog.
                Click(form, "btnImport", Pick(f =>
                {
                    GridView listed = Field<GridView>(f, "gvSummary");
                    for (int h = 0; h < listed.RowCount; h++)
                        if (ConvertEx.ToString(listed.GetRowCellValue(h, "f_order_code")) == orderId) Tick(f, "gvSummary", "colFlagCheck", h);
                }));
                GridView lines = Field<GridView>(form, "gvDetail");
                Assert.Equal(2, lines.RowCount);
                Assert.Equal(30m, ConvertEx.ToDecimal(Field<bllBaseBusiness>(form, "_BLL").DataBindRow["TotalWT"]));

                Assert.StartsWith("确认:当前单据保存成功", Click(form, "btnSave", No).Single());
                docNo = Editor(form, "txtDocNo");
                DataTable saved = new bllPO().GetDataByKey(docNo, false).Tables[DRAROVIO.Models.tb_PODetail.__TableName];
                Assert.Equal(new[] { orderId + "-1", orderId + "-2" }, saved.AsEnumerable().Select(r => ConvertEx.ToString(r["RowIndex"])));
                Assert.All(saved.AsEnumerable(), r => Assert.Equal(Spec, ConvertEx.ToString(r["WoolSpec"])));
            }
            finally
            {
                if (docNo != null) new bllPO().Delete(docNo);
                new bllcustomer_order().Delete(orderId);
                form.Close();
            }
        }

        [Fact]
        public void ColourRecipeIsAddedWithADyePickedSavedFoundApprovedUnapprovedAndPrinted()
        {
            frmCustomerColor form = Open<frmCustomerColor>("btnCustomerColor");
            string colorId = "R913-" + DateTime.Now.ToString("HHmmssfff");
            string guid = null;
            try
            {
                Assert.Empty(Click(form, "btnAdd"));
                Assert.Contains("警告:色号不能为空!", Click(form, "btnSave"));
                Set(form, "txtColorID", colorId);
                Set(form, "txtColorName", "大红");
                // A dye picked into the new line by what was typed in its cell (the empty line gives
                // way to it and the text typed stays out of it), one typed.
                Navigate(form, "gcDetail", 0);
                GridView lines = Field<GridView>(form, "gvDetail");
                Assert.Empty(Run(() => TypeCell(lines, "DyeName", "酸性红")));
                PressCell(form, "gvDetail", "colD_DyeName", Pick());
                Assert.Equal(1, lines.RowCount);
                Assert.Empty(Run(() => TypeCells(lines, "WT", 1.5m)));
                Assert.Equal("酸性红913", ConvertEx.ToString(lines.GetRowCellValue(0, "DyeName")));
                Navigate(form, "gcDetail", 0);
                Assert.Empty(Run(() => TypeCells(lines, "DyeName", "酸性蓝913", "WT", 0.5m)));
                // The customer it is for, picked.
                Navigate(form, "gcCustomer", 0);
                PressCell(form, "gvCustomer", "colD_CustomerCode", Pick());

                Assert.Equal(new[] { "提示:保存成功!" }, Click(form, "btnSave"));
                guid = Editor(form, "txtGUID");
                Assert.False(guid == "" || guid.StartsWith("*"), guid);

                Assert.NotNull(Find(form, "GUID", guid, "txt_ColorID", colorId));
                Assert.Empty(Click(form, "btnView"));
                Assert.Equal(2, lines.RowCount);
                Assert.Equal(1, Field<GridView>(form, "gvCustomer").RowCount);
                Assert.Equal(Customer, ConvertEx.ToString(Field<GridView>(form, "gvCustomer").GetRowCellValue(0, "CustomerCode")));

                Click(form, "btnApproval", Yes, Ok);
                Assert.Equal("Y", ConvertEx.ToString(Find(form, "GUID", guid, "txt_ColorID", colorId)["FlagApp"]));
                Click(form, "btnUnApproval", Yes, Ok);
                Assert.NotEqual("Y", ConvertEx.ToString(Find(form, "GUID", guid, "txt_ColorID", colorId)["FlagApp"]));

                Assert.Contains(colorId, GridPrintout(() => Click(form, "btnPrint")));
            }
            finally
            {
                if (guid != null) new bllCustomerColor().Delete(guid);
                form.Close();
            }
        }

        [Fact]
        public void CustomerOrderShowsItsGeneralSpecAndTheCustomersNameWhenReopened()
        {
            frmcustomer_order form = Open<frmcustomer_order>("btnOrder");
            string orderId = null;
            try
            {
                Assert.Empty(Click(form, "btnAdd"));
                // A spec typed is looked up among the general specs: one unknown is refused once (the
                // message came back at each OK); the general spec typed over it is taken.
                Navigate(form, "gcDetail", 0);
                GridView gv = Field<GridView>(form, "gvDetail");
                Assert.Equal(new[] { "警告:您输入的信息不存在！" }, Run(() => TypeCells(gv, "f_WoolSpec", "ZZZ")));
                Run(() => TypeCells(gv, "f_WoolSpec", GeneralSpec));
                Assert.Empty(Run(() => TypeCells(Field<GridView>(form, "gvDetail"), "f_wt", 24m)));
                Assert.Contains("警告:客户信息不能为空!", Click(form, "btnSave"));
                // The customer through his editor's button: his name comes with him; then a spec of his own.
                ButtonEdit customer = Field<ButtonEdit>(form, "txtf_customer_code");
                customer.EditValue = Customer;
                Run(() => customer.PerformClick(customer.Properties.Buttons[0]), f => f.DialogResult = DialogResult.OK);
                Assert.Equal("十三号客户", Editor(form, "txtCustomerName"));
                Navigate(form, "gcDetail", 0);
                PressCell(form, "gvDetail", "colD_f_WoolSpec", Pick());
                Assert.Empty(Run(() => TypeCells(Field<GridView>(form, "gvDetail"), "f_wt", 20m)));
                Assert.Equal(new[] { "提示:保存成功!" }, Click(form, "btnSave"));
                string orderCode = Editor(form, "txtf_order_code");
                orderId = ConvertEx.ToString(Field<bllBaseBusiness>(form, "_BLL").DataBindRow["f_id"]);

                // Read back by 查看: both specs and the customer's name as saved.
                Assert.NotNull(Find(form, "f_order_code", orderCode, "txt_f_order_code", orderCode));
                Assert.Empty(Click(form, "btnView"));
                Assert.Equal("十三号客户", Editor(form, "txtCustomerName"));
                GridView lines = Field<GridView>(form, "gvDetail");
                Assert.Equal(new[] { Spec, GeneralSpec }, Enumerable.Range(0, lines.RowCount).Select(h => ConvertEx.ToString(lines.GetRowCellValue(h, "f_WoolSpec"))).OrderByDescending(x => x));
            }
            finally
            {
                if (orderId != null) new bllcustomer_order().Delete(orderId);
                form.Close();
            }
        }

        [Fact]
        public void DyePlanIsSetInTwoSlotsSavedApprovedFoundUnapprovedAndPrinted()
        {
            frmDyePlaneNew form = Open<frmDyePlaneNew>("btnDyePlane");
            string planId = null;
            try
            {
                Assert.Empty(Click(form, "btnAdd"));
                Assert.Contains("警告:班次不能为空!", Click(form, "btnSave"));
                Set(form, "txtWorkType", "白班");
                // Slot 1 of vat 1#: the recipe and the spec picked in the slot dialog; slot 1 of vat 2# typed.
                RowMenu(form, "gvDetail", 0, "Vat_1#", "排缸", f =>
                {
                    var d = (frmDialogPlaneAdd)f;
                    d.txtCustomerCode.EditValue = Customer;
                    d.txtCustomerName.EditValue = "十三号客户";
                    d.txtColorID.EditValue = "R913";
                    d.txtColorID.PerformClick(d.txtColorID.Properties.Buttons[0]);
                    Assert.Equal("大红", ConvertEx.ToString(d.txtColorName.EditValue));
                    d.txtWT.EditValue = 80m;
                    d.txtContactNo.EditValue = "HT913-1";
                    d.txtWoolSpec.PerformClick(d.txtWoolSpec.Properties.Buttons[0]);
                    Assert.Equal(Spec, ConvertEx.ToString(d.txtWoolSpec.EditValue));
                    Field<SimpleButton>(f, "btnOk").PerformClick();
                }, Pick(), Pick());
                // Vat 1# widened until 2# is only half shown: the slot lands in the vat clicked, though
                // the click scrolls 2# into view. More than the vat holds is refused by the slot dialog.
                GridView vats = Field<GridView>(form, "gvDetail");
                DataGridView vatGrid = vats.GridControl.Controls.OfType<DataGridView>().Single();
                vats.Columns["Vat_1#"].Width = vatGrid.DisplayRectangle.Width - vatGrid.RowHeadersWidth - vats.Columns["Vat_2#"].Width / 2;
                Assert.Contains("警告:重量不能超过缸的容量(100公斤)！", RowMenu(form, "gvDetail", 0, "Vat_2#", "排缸", f =>
                {
                    var d = (frmDialogPlaneAdd)f;
                    d.txtCustomerCode.EditValue = Customer;
                    d.txtColorID.EditValue = "R913";
                    d.txtWoolSpec.EditValue = Spec;
                    d.txtWT.EditValue = 120m;
                    Run(() => Field<SimpleButton>(f, "btnOk").PerformClick());
                    d.txtWT.EditValue = 60m;
                    Field<SimpleButton>(f, "btnOk").PerformClick();
                }));
                DataTable slots = Field<bllBaseBusiness>(form, "_BLL").CurrentBusiness.Tables["tb_DyePlaneNewDetail"];
                Assert.Equal(new[] { "1#", "2#" }, slots.Rows.Cast<DataRow>().Select(r => ConvertEx.ToString(r["VatID"])).OrderBy(v => v));

                // Saved, numbered, totalled from the slots and approved at once, the last vat clicked
                // (the grid scrolled to it): its columns are made again with no paint error; 反审核 works at once.
                vats.FocusedColumn = vats.VisibleColumns[vats.VisibleColumns.Count - 1];
                Assert.Equal(new[] { "提示:保存成功!" }, Click(form, "btnSave"));
                planId = Editor(form, "txtPlaneID");
                Assert.StartsWith("PL", planId);
                Assert.Equal(140m, ConvertEx.ToDecimal(Editor(form, "txtTotalWT")));
                Assert.Contains("提示:反审成功！", Click(form, "btnUnApproval", Yes, Ok));
                DataRow found = Find(form, "PlaneID", planId, "txt_PlaneID", planId);
                Assert.NotEqual("Y", ConvertEx.ToString(found["FlagApp"]));
                Assert.Equal(140m, ConvertEx.ToDecimal(found["TotalWT"]));
                Assert.Empty(Click(form, "btnView"));
                Assert.StartsWith("合同编号：HT913-1", ConvertEx.ToString(Field<GridView>(form, "gvDetail").GetRowCellValue(0, "Vat_1#")));

                // A slot done counts in 完成重量.
                RowMenu(form, "gvDetail", 0, "Vat_2#", "完成", Yes);
                Assert.Equal(60m, ConvertEx.ToDecimal(Editor(form, "txtOkWT")));

                // 审核 approves the unapproved plan again.
                Assert.Empty(Click(form, "btnApproval"));
                Assert.Equal("Y", ConvertEx.ToString(Find(form, "PlaneID", planId, "txt_PlaneID", planId)["FlagApp"]));

                DeletePdf("rptDyePlanList");
                Assert.Single(Click(form, "btnPrint", PrintReport("rptDyePlanList")));
                Assert.Contains(planId, PdfText("rptDyePlanList"));

                // Slot 1's colour card, by its print dialog (the setting that shows it is turned on
                // for the run): the recipe's dye at 1.5 kg per 100 kg makes 1.2 kg for the slot's 80 kg.
                var settings = Field<Dictionary<string, string>>(SystemSettings.Current, "_Values");
                string shown = SystemSettings.Current.GetValue("PlaneShowDesign");
                settings["PlaneShowDesign"] = "Y";
                DeletePdf("rptColor");
                try { Assert.Single(RowMenu(form, "gvDetail", 0, "Vat_1#", "打印", PrintReport("rptColor"))); }
                finally { settings["PlaneShowDesign"] = shown; }
                Assert.Matches("酸性红913 +1\\.2000\\s", PdfText("rptColor"));
            }
            finally
            {
                if (planId != null) new bllDyePlaneNew().Delete(planId);
                form.Close();
            }
        }

        [Fact]
        public void FinanceReceiptTakesADeliveryNoteIsPricedSavedFoundApprovedUnapprovedAndPrinted()
        {
            // An approved delivery note of the customer to collect for.
            string soNo = "S913-F" + DateTime.Now.ToString("HHmmss");
            Exec("INSERT INTO tb_SO (DocNo, DocDate, CustomerCode, TotalWT, FlagApp, f_id) VALUES (@p0, NOW(), @p1, @p2, 'Y', @p0)", soNo, Customer, 30m);
            Exec("INSERT INTO tb_SODetail (DocNo, BatchNo, ContactNo, VatID, WoolSpec, ColorID, ColorName, WT, f_id) VALUES (@p0, @p1, 'HT913', '1#', @p2, 'R913', '大红', @p3, @p1)", soNo, soNo + "-1", Spec, 10m);
            Exec("INSERT INTO tb_SODetail (DocNo, BatchNo, ContactNo, VatID, WoolSpec, ColorID, ColorName, WT, f_id) VALUES (@p0, @p1, 'HT913', '2#', @p2, 'R913', '大红', @p3, @p1)", soNo, soNo + "-2", Spec, 20m);

            // Opened by the module's menu item (the toolbar and the navigation pane run it).
            frmMain main = Login();
            frmModuleContainer container = main.MdiChildren.OfType<frmModuleContainer>().Single();
            Form module = (Form)container.xtraTabControl1.TabPages.Cast<DevExpress.XtraTab.XtraTabPage>().Single(p => p.Tag is frmModuleMain).Tag;
            Field<ToolStripMenuItem>(module, "menuFinance").PerformClick();
            frmFinance form = main.MdiChildren.OfType<frmFinance>().Single();
            string docNo = null;
            try
            {
                Assert.Empty(Click(form, "btnAdd"));
                Assert.Contains("警告:客户编号不能为空!", Click(form, "btnSave"));
                Set(form, "txtCustomerCode", Customer);
                Set(form, "txtCustomerName", "十三号客户");
                // The note's lines picked by its number, priced.
                Press(form, "btnGetData", Pick(f => ((frmGetSOImportData)f).LoadSO(soNo)));
                Assert.Equal(2, Field<GridView>(form, "gvDetail").RowCount);
                Set(form, "txtPrice", 12m);
                Press(form, "btnCompute");
                Assert.Equal(360m, ConvertEx.ToDecimal(Field<bllBaseBusiness>(form, "_BLL").DataBindRow["TotalAmount"]));

                List<string> saved = Click(form, "btnSave", No);
                docNo = Editor(form, "txtDocNo");
                Assert.True(saved.Count == 1 && docNo.StartsWith("A913"), docNo + " " + string.Join(" | ", saved));

                Assert.NotNull(Find(form, "DocNo", docNo, "txt_DocNo", docNo));
                Click(form, "btnApproval", Yes, Ok);
                Assert.Equal("Y", ConvertEx.ToString(Find(form, "DocNo", docNo, "txt_DocNo", docNo)["FlagApp"]));
                Click(form, "btnUnApproval", Yes, Ok);
                Assert.NotEqual("Y", ConvertEx.ToString(Find(form, "DocNo", docNo, "txt_DocNo", docNo)["FlagApp"]));

                DeletePdf("rptFinance");
                Assert.Single(Click(form, "btnPrint", PrintReport("rptFinance")));
                Assert.Contains(docNo, PdfText("rptFinance"));
            }
            finally
            {
                if (docNo != null) new bllFinance().Delete(docNo);
                Exec("DELETE FROM tb_SODetail WHERE DocNo = @p0", soNo);
                Exec("DELETE FROM tb_SO WHERE DocNo = @p0", soNo);
                form.Close();
            }
        }

        [Fact]
        public void CustomerOrderIsAddedSplitSavedWithItsNumberFoundApprovedUnapprovedAndPrinted()
        {
            frmcustomer_order form = Open<frmcustomer_order>("btnOrder");
            string orderId = null;
            try
            {
                Assert.Empty(Click(form, "btnAdd"));
                Assert.Contains("警告:客户信息不能为空!", Click(form, "btnSave"));
                Set(form, "txtf_customer_code", Customer);
                Set(form, "txtCustomerName", "十三号客户");
                // A line whose spec is picked: its pieces follow from the weight and the spec's standard
                // weight; a weight typed before the spec is taken without them.
                Navigate(form, "gcDetail", 0);
                GridView lines = Field<GridView>(form, "gvDetail");
                Assert.Empty(Run(() => TypeCells(lines, "f_wt", 10m)));
                PressCell(form, "gvDetail", "colD_f_WoolSpec", Pick());
                Assert.Empty(Run(() => TypeCells(lines, "f_wt", 25m)));
                Assert.Equal(3m, ConvertEx.ToDecimal(lines.GetRowCellValue(0, "f_qty")));
                // A line whose spec is typed: the one spec of that name is taken with its product.
                Navigate(form, "gcDetail", 0);
                Assert.Empty(Run(() => TypeCells(lines, "f_WoolSpec", Spec, "f_wt", 40m)));
                // The second line split in two batches.
                PressCell(form, "gvDetail", "colUnpack", Pick());
                Assert.Equal(3, lines.RowCount);
                Assert.Equal(20m, ConvertEx.ToDecimal(lines.GetRowCellValue(1, "f_wt")));
                Assert.Equal(20m, ConvertEx.ToDecimal(lines.GetRowCellValue(2, "f_wt")));

                Assert.Equal(new[] { "提示:保存成功!" }, Click(form, "btnSave"));
                string orderCode = Editor(form, "txtf_order_code");
                Assert.StartsWith("OD", orderCode);
                orderId = ConvertEx.ToString(Field<bllBaseBusiness>(form, "_BLL").DataBindRow["f_id"]);

                // Stored: three lines, each its own, all of the order and carrying its number.
                DataTable saved = new bllcustomer_order().GetDataByKey(orderId, false).Tables["tb_customer_order_detail"];
                Assert.Equal(3, saved.Rows.Count);
                Assert.Equal(3, saved.AsEnumerable().Select(r => ConvertEx.ToString(r["f_id"])).Distinct().Count());
                Assert.All(saved.AsEnumerable(), r => Assert.Equal(orderId, ConvertEx.ToString(r["f_order_id"])));
                Assert.All(saved.AsEnumerable(), r => Assert.Equal(orderCode, ConvertEx.ToString(r["f_order_code"])));

                Assert.NotNull(Find(form, "f_order_code", orderCode, "txt_f_order_code", orderCode));
                Click(form, "btnApproval", Yes, Ok);
                Assert.Equal("Y", ConvertEx.ToString(Find(form, "f_order_code", orderCode, "txt_f_order_code", orderCode)["FlagApp"]));

                // Its labels, one a line, from the order report of the module's page.
                frmReportCustomerOrder labels = Open<frmReportCustomerOrder>("btnReportCustomerOrder");
                try
                {
                    typeof(DRAROVIO.ReportFastReport.bllRptBarcode).GetField("reprtFile", BindingFlags.Instance | BindingFlags.NonPublic)
                        .SetValue(DRAROVIO.ReportFastReport.bllRptBarcode.Current, Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Reports", "barcode.frx"));
                    Set(labels, "txt_f_order_code", orderCode);
                    Press(labels, "btnQuery");
                    Assert.Equal(3, Field<GridView>(labels, "gvSummary").RowCount);
                    Assert.Contains("警告:您还未选择需要打印的数据！", Press(labels, "btnPrint"));
                    Assert.Equal(3, Field<GridView>(labels, "gvSummary").RowCount);
                    Field<CheckEdit>(labels, "chkAll").Checked = true;
                    string preview = null;
                    Press(labels, "btnPrint", f => { preview = string.Join("\n", f.Controls.Cast<Control>().Select(c => c.Text)); f.Close(); });
                    Assert.Contains(orderCode, preview);
                    Assert.Contains(Spec, preview);
                    // Each label's 件数 is its line's pieces (下单个数), not the whole order's.
                    Assert.Equal(saved.AsEnumerable().Select(r => ConvertEx.ToString(r["f_qty"])).OrderBy(q => q),
                        Regex.Matches(preview, "件数：  (\\S*)").Cast<Match>().Select(m => m.Groups[1].Value).OrderBy(q => q));
                }
                finally { labels.Close(); }

                Click(form, "btnUnApproval", Yes, Ok);
                Assert.NotEqual("Y", ConvertEx.ToString(Find(form, "f_order_code", orderCode, "txt_f_order_code", orderCode)["FlagApp"]));

                Assert.Contains(orderCode, GridPrintout(() => Click(form, "btnPrint")));
            }
            finally
            {
                if (orderId != null) new bllcustomer_order().Delete(orderId);
                form.Close();
            }
        }
    }
}
