using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.IO;
using System.Linq;
using System.Reflection;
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

namespace DRAROVIO.Tests.BusinessCenter
{
    /// <summary>
    /// The five document forms of the business-centre module as a new user works them: logged in
    /// as the seeded administrator, the form opened by its button on the module's page, a document
    /// added with two lines (one of them through a picker), saved with a number, found by the
    /// search panel, approved, unapproved and printed; a required field left empty is refused with
    /// the form's message. Message boxes and dialogs are answered by timers, as a user would.
    /// </summary>
    public class BusinessCenterTests
    {
        const string Customer = "C913";
        const string Spec = "W13-28";

        private class NoSplash : IMsg
        {
            public void UpdateMessage(string msg) { }
        }

        #region the program, its forms and their dialogs

        private static T Field<T>(object owner, string name)
        {
            for (Type t = owner.GetType(); t != null; t = t.BaseType)
            {
                FieldInfo fi = t.GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.DeclaredOnly);
                if (fi != null) return (T)fi.GetValue(owner);
            }
            throw new MissingFieldException(owner.GetType().Name, name);
        }

        private static bool _Seeded;

        private static frmMain Login()
        {
            frmMain main = MdiTools.MainForm as frmMain;
            if (main == null || main.IsDisposed)
            {
                Session.LoadSystemDatabase();
                SystemSecurity.SystemAuthentication.Current = new LoginSystemAuth();
                Assert.True(frmLogin.DoLogin("admin", "admin", Session.DataSet, new NoSplash()));
                main = (frmMain)MdiTools.MainForm;
                main.Show();
            }
            if (!_Seeded) Seed();
            return main;
        }

        /// <summary>
        /// Base data of the business database the forms pick from: a customer with a wool spec, a
        /// driver, two dyes and goods confirmed out of the dye house for the customer (its stock).
        /// </summary>
        private static void Seed()
        {
            IDatabase db = DatabaseFactory.CreateDatabase(DatabaseType.MySQL, "");
            db.ConnectionString = TestDb.ConnectionString(DatabaseType.MySQL, "DyeingFactory_Business");
            Action<string, object[]> exec = (sql, values) =>
            {
                CommandHelper cmd = db.CreateCommand(sql);
                for (int i = 0; i < values.Length; i++)
                    cmd.AddParam("@p" + i, values[i] is decimal ? DbType.Decimal : DbType.String, values[i], ParameterDirection.Input);
                db.ExecuteCommand(cmd.Command);
            };
            exec("REPLACE INTO dt_Customer (CustomerCode, CustomerName, ZJM, f_id) VALUES (@p0, @p1, @p2, @p3)", new object[] { Customer, "十三号客户", "SSH", "CUST913" });
            exec("REPLACE INTO dt_customer_wool (f_id, f_customer_code, f_WoolSpec, f_stand_wt) VALUES (@p0, @p1, @p2, @p3)", new object[] { "W913", Customer, Spec, 10m });
            exec("REPLACE INTO dt_Drivers (DriverNo, DriverName, CardNo, Phone) VALUES (@p0, @p1, @p2, @p3)", new object[] { "DR913", "王师傅", "京A913", "13900000913" });
            exec("REPLACE INTO dt_Dye (DocNo, DyeName) VALUES (@p0, @p1)", new object[] { "DY913A", "酸性红913" });
            exec("REPLACE INTO dt_Dye (DocNo, DyeName) VALUES (@p0, @p1)", new object[] { "DY913B", "酸性蓝913" });
            exec("REPLACE INTO tb_PlaneSI (DocNo, DocDate, FlagApp) VALUES (@p0, NOW(), @p1)", new object[] { "QR913", "Y" });
            exec("DELETE FROM tb_PlaneSIs WHERE DocNo = @p0", new object[] { "QR913" });
            exec("INSERT INTO tb_PlaneSIs (DocNo, BatchNo, ContactNo, ProductCode, CustomerCode, VatName, WoolSpec, ColorID, ColorName, WT) VALUES (@p0, @p1, @p2, @p3, @p4, @p5, @p6, @p7, @p8, @p9)",
                new object[] { "QR913", "B913", "HT913", "W913", Customer, "3#", Spec, "R913", "大红", 500m });
            _Seeded = true;
        }

        /// <summary>
        /// Clicks the button of the business-centre module's page that opens the form.
        /// </summary>
        private static T Open<T>(string moduleButton) where T : Form
        {
            frmMain main = Login();
            frmModuleContainer container = main.MdiChildren.OfType<frmModuleContainer>().Single();
            DevExpress.XtraTab.XtraTabPage page = container.xtraTabControl1.TabPages.Cast<DevExpress.XtraTab.XtraTabPage>().Single(p => p.Tag is frmModuleMain);
            // The module's page is brought to the front, so its buttons can be clicked.
            container.xtraTabControl1.SelectedTabPage = page;
            Field<SimpleButton>(page.Tag, moduleButton).PerformClick();
            T form = main.MdiChildren.OfType<T>().Single();
            return form;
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
            var seen = new HashSet<Form>();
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
                    try
                    {
                        if (queue.Count > 0) queue.Dequeue()(f);
                        else f.Close();
                    }
                    catch (Exception ex) { failure = failure ?? ex; f.Close(); }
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

        private static void Type(Form form, string editor, object value)
        {
            Field<BaseEdit>(form, editor).EditValue = value;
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
        /// Types the values into the focused row of a grid, as the cell editors post them.
        /// </summary>
        private static void SetCells(Form form, string view, params object[] nameValues)
        {
            GridView gv = Field<GridView>(form, view);
            for (int i = 0; i < nameValues.Length; i += 2) gv.SetRowCellValue(gv.FocusedRowHandle, (string)nameValues[i], nameValues[i + 1]);
            gv.UpdateCurrentRow();
        }

        /// <summary>
        /// Clicks a button of the search panel.
        /// </summary>
        private static List<string> Press(Form form, string button, params Action<Form>[] handlers)
        {
            return Run(() => Field<SimpleButton>(form, button).PerformClick(), handlers);
        }

        /// <summary>
        /// Searches by the search panel and focuses the document's row; returns it (null when not found).
        /// </summary>
        private static DataRow Find(Form form, string keyField, string key, params object[] searchValues)
        {
            Press(form, "btnEmpty");
            for (int i = 0; i < searchValues.Length; i += 2) Type(form, (string)searchValues[i], searchValues[i + 1]);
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
            string file = Path.Combine(Path.GetTempPath(), "FastReport.StandIn", report + ".pdf");
            var start = new System.Diagnostics.ProcessStartInfo("pdftotext", "-enc UTF-8 \"" + file + "\" -")
            {
                UseShellExecute = false,
                RedirectStandardOutput = true,
                StandardOutputEncoding = System.Text.Encoding.UTF8,
            };
            using (var process = System.Diagnostics.Process.Start(start))
            {
                string text = process.StandardOutput.ReadToEnd();
                process.WaitForExit();
                return text;
            }
        }

        private static void DeletePdf(string report)
        {
            File.Delete(Path.Combine(Path.GetTempPath(), "FastReport.StandIn", report + ".pdf"));
        }

        /// <summary>
        /// The report form's 打印 button: the report is printed (to its PDF) and the form closed.
        /// </summary>
        private static readonly Action<Form> PrintReport = f =>
        {
            ((SimpleButton)f.Controls.Find("btnPrint", true)[0]).PerformClick();
            f.Close();
        };

        private static string Editor(Form form, string editor)
        {
            return ConvertEx.ToString(Field<BaseEdit>(form, editor).EditValue);
        }

        #endregion

        [Fact]
        public void DeliveryNoteIsAddedWithStockPickedSavedFoundApprovedUnapprovedAndPrinted()
        {
            frmSO form = Open<frmSO>("btnSO");
            string docNo = null;
            try
            {
                Assert.Empty(Click(form, "btnAdd"));
                // A typed line: its weight follows the single weight (g) and the quantity.
                Navigate(form, "gcDetail", 0);
                SetCells(form, "gvDetail", "ProductCode", "W913", "WoolSpec", Spec, "SingleWeight", 10000m, "TotalQty", 2m, "Price", 10m);
                // Without a customer neither the stock nor the note can be had.
                Assert.Contains("警告:客户信息不能为空！", Navigate(form, "gcDetail", 3));
                Assert.Contains("警告:客户编号不能为空!", Click(form, "btnSave"));
                Assert.True(form.IsAddMode);

                Type(form, "txtCustomerCode", Customer);
                // A line picked from the customer's stock through the picker.
                Navigate(form, "gcDetail", 3, Pick(f => Assert.Equal(1, Field<GridView>(f, "gvResult").RowCount)));
                GridView lines = Field<GridView>(form, "gvDetail");
                lines.FocusedRowHandle = 1;
                SetCells(form, "gvDetail", "TotalQty", 5m);
                Assert.Equal(2, lines.RowCount);
                Assert.Equal("B913", ConvertEx.ToString(lines.GetRowCellValue(1, "BatchNo")));

                // The driver through his picker.
                Run(() => Field<ButtonEdit>(form, "txtCarNo").PerformClick(Field<ButtonEdit>(form, "txtCarNo").Properties.Buttons[0]), Pick());
                Assert.Equal("京A913", Editor(form, "txtCarNo"));

                // Saved without approving now: the number (the customer's with S for C) comes back.
                List<string> saved = Click(form, "btnSave", No);
                docNo = Editor(form, "txtDocNo");
                Assert.True(saved.Count == 1 && saved[0].StartsWith("确认:当前单据保存成功"), string.Join(" | ", saved));
                Assert.StartsWith("S913", docNo);
                Assert.True(form.IsViewMode);

                DataRow found = Find(form, "DocNo", docNo, "txt_DocNo", docNo);
                Assert.NotNull(found);
                Assert.Equal(520m, ConvertEx.ToDecimal(found["TotalWT"]));

                Click(form, "btnApproval", Yes, Ok);
                Assert.Equal("Y", ConvertEx.ToString(Find(form, "DocNo", docNo, "txt_DocNo", docNo)["FlagApp"]));
                Click(form, "btnUnApproval", Yes, Ok);
                Assert.NotEqual("Y", ConvertEx.ToString(Find(form, "DocNo", docNo, "txt_DocNo", docNo)["FlagApp"]));

                DeletePdf("rptSO");
                Click(form, "btnPrint", PrintReport);
                Assert.Contains(docNo, PdfText("rptSO"));
            }
            finally
            {
                if (docNo != null) new bllSO().Delete(docNo);
                form.Close();
            }
        }
    }
}
