using System;
using System.Collections.Generic;
using System.Data;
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
using DRAROVIO.Common;
using DRAROVIO.Core;
using DRAROVIO.Interfaces;
using DRAROVIO.Library;
using DRAROVIO.Library.CommonClass;
using DRAROVIO.Library.Entry;
using DRAROVIO.Tests.Business;
using Xunit;
using static DRAROVIO.Tests.FormDriver;

namespace DRAROVIO.Tests.BusinessCenterDocs
{
    /// <summary>
    /// The tests' timers answer the modal windows that open, so they run apart from other tests.
    /// </summary>
    [CollectionDefinition("BusinessCenterDocs", DisableParallelization = true)]
    public class BusinessCenterDocsCollection { }

    /// <summary>
    /// The document forms of the business-centre module as a new user works them: logged in as the
    /// seeded administrator, the form opened by its button on the module's page, a document added
    /// with two lines through the toolbar and the lines grid, saved (the number comes back), found
    /// by the search panel and approved; the stock-in is also printed with its barcodes.
    /// </summary>
    [Collection("BusinessCenterDocs")]
    public class BusinessCenterDocsTests
    {
        private static T Open<T>(string moduleButton) where T : Form
        {
            return OpenByModuleButton<T>(Login(), moduleButton);
        }

        private static readonly Action<Form> Yes = f => f.DialogResult = DialogResult.Yes;
        private static readonly Action<Form> No = f => f.DialogResult = DialogResult.No;

        /// <summary>
        /// Runs <paramref name="act"/>; each modal window it opens is handled by the next of
        /// <paramref name="handlers"/> (closed when none is left). Returns the windows' captions.
        /// </summary>
        private static List<string> Run(Action act, params Action<Form>[] handlers)
        {
            var captions = new List<string>();
            var seen = new HashSet<Form>();
            var queue = new Queue<Action<Form>>(handlers);
            var timer = new Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f.Visible && f.Modal && !seen.Contains(f)).ToList())
                {
                    seen.Add(f);
                    captions.Add(f.Text);
                    // Handled after the tick, so that windows the handler opens are seen too.
                    Action<Form> handle = queue.Count > 0 ? queue.Dequeue() : (x => x.Close());
                    f.BeginInvoke((Action)(() => handle(f)));
                }
            };
            timer.Start();
            try { act(); }
            finally { timer.Dispose(); }
            return captions;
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
        /// Adds, fills and saves a document, finds it by the search panel and approves it; returns
        /// its number (the document stays for the caller, who deletes it).
        /// </summary>
        private static string AddSaveFindApprove(frmBaseBusinessForm form, object[] header, params object[][] lines)
        {
            Assert.Empty(Click(form, "btnAdd"));
            for (int i = 0; i < header.Length; i += 2) Set(form, (string)header[i], header[i + 1]);
            // The date typed over the one shown is the document's date.
            DateEdit docDate = Field<DateEdit>(form, "txtDocDate");
            TypeText(docDate, DateTime.Today.ToString("yyyy-MM-dd"));
            GridControl gcDetail = Field<GridControl>(form, "gcDetail");
            GridView gvDetail = Field<GridView>(form, "gvDetail");
            foreach (object[] line in lines)
            {
                gcDetail.EmbeddedNavigator.PerformButtonClick(gcDetail.EmbeddedNavigator.Buttons.CustomButtons[0]);
                Assert.Empty(Run(() => TypeCells(gvDetail, line)));
            }
            Assert.Equal(lines.Length, gvDetail.RowCount);

            // Saved without approving now: the number comes back into the form.
            Assert.Equal(new[] { "确认" }, Click(form, "btnSave", No));
            string docNo = ConvertEx.ToString(Field<BaseEdit>(form, "txtDocNo").EditValue);
            Assert.False(docNo == "" || docNo.StartsWith("*"), "no number: " + docNo);
            Assert.Equal(DateTime.Today, docDate.DateTime);
            Assert.True(form.IsViewMode);

            // Found by the search panel, not yet approved.
            SimpleButton query = Field<SimpleButton>(form, "btnQuery");
            Assert.Empty(Run(() => Field<SimpleButton>(form, "btnEmpty").PerformClick()));
            if (form.GetType().GetField("txt_DocNo", BindingFlags.Instance | BindingFlags.NonPublic) != null)
                Set(form, "txt_DocNo", docNo);
            else
            {
                Set(form, "txt_FromDocDate", DateTime.Today);
                Set(form, "txt_EndDocDate", DateTime.Today);
            }
            GridView gvSummary = Field<GridView>(form, "gvSummary");
            Func<DataRow> found = () =>
            {
                Assert.Empty(Run(() => query.PerformClick()));
                for (int h = 0; h < gvSummary.RowCount; h++)
                {
                    DataRow row = gvSummary.GetDataRow(h);
                    if (ConvertEx.ToString(row["DocNo"]) != docNo) continue;
                    gvSummary.FocusedRowHandle = h;
                    return row;
                }
                return null;
            };
            DataRow saved = found();
            Assert.NotNull(saved);
            Assert.NotEqual("Y", ConvertEx.ToString(saved["FlagApp"]));

            // Its lines as saved.
            Assert.Empty(Click(form, "btnView"));
            Assert.Equal(lines.Length, gvDetail.RowCount);

            Assert.Equal("确认", Click(form, "btnApproval", Yes)[0]);
            Assert.Equal("Y", ConvertEx.ToString(found()["FlagApp"]));
            return docNo;
        }

        private static void Close(frmBaseBusinessForm form, string docNo)
        {
            if (docNo != null) Field<bllBaseBusiness>(form, "_BLL").Delete(docNo);
            form.Close();
        }

        [Fact]
        public void StockInIsAddedSavedFoundApprovedAndPrintedWithItsBarcodes()
        {
            frmPO form = Open<frmPO>("btnSI");
            string docNo = null;
            try
            {
                docNo = AddSaveFindApprove(form, new object[] { "txtCustomerCode", "C914" },
                    new object[] { "WoolSpec", "W14-1", "WT", 10m, "Price", 2m, "PackQty", 3m, "TotalQty", 8m },
                    new object[] { "WoolSpec", "W14-2", "WT", 5m, "Price", 4m, "PackQty", 7m, "TotalQty", 5m });
                // The header totals come from the lines.
                DataRow head = Field<bllBaseBusiness>(form, "_BLL").DataBindRow;
                Assert.Equal(15m, ConvertEx.ToDecimal(head["TotalWT"]));
                Assert.Equal(40m, ConvertEx.ToDecimal(head["TotalAmount"]));

                string dir = Path.Combine(Path.GetTempPath(), "FastReport.StandIn");
                File.Delete(Path.Combine(dir, "rptPO.pdf"));
                File.Delete(Path.Combine(dir, "rptBarcode.pdf"));
                Assert.Single(Click(form, "btnPrint", PrintReport("rptPO")));
                string note = PdfText(Path.Combine(dir, "rptPO.pdf"));
                Assert.Contains(docNo, note);
                // The header's 总数量 is the lines' 总数量, as the form shows it.
                Assert.Matches("总数量： *13", note);
                Assert.Single(Click(form, "btnBarcode", PrintReport("rptBarcode")));
                string labels = PdfText(Path.Combine(dir, "rptBarcode.pdf"));
                // Each label carries its line's own code; the note and the labels print under 件数
                // what the form shows there (PackQty).
                foreach (DataRow line in Field<bllBaseBusiness>(form, "_BLL").CurrentBusiness.Tables["tb_PODetail"].Rows)
                {
                    string pieces = Regex.Escape(ConvertEx.ToString(line["PackQty"]));
                    Assert.Matches(new Regex("^" + line["WoolSpec"] + " .* " + pieces + " +" + ConvertEx.ToDecimal(line["WT"]).ToString("N2") + " ", RegexOptions.Multiline), note);
                    string label = Assert.Single(labels.Split('\f'), l => l.Contains(docNo + ConvertEx.ToString(line["isid"]).PadLeft(6, '0')));
                    Assert.Contains(ConvertEx.ToString(line["WoolSpec"]), label);
                    Assert.Matches("件数： +" + pieces + "\\s", label);
                }
            }
            finally { Close(form, docNo); }
        }

        [Fact]
        public void TransferIsAddedAsASpecAdjustmentSavedFoundAndApproved()
        {
            frmTransfer form = Open<frmTransfer>("btnTransfer");
            string docNo = null;
            try
            {
                // The type is the second of the type list (规格调整); it is read back with the note.
                docNo = AddSaveFindApprove(form, new object[] { "txtCustomerCodeO", "C914", "txtCustomerCodeI", "C915", "txtDocType", 2 },
                    new object[] { "WoolSpec", "W14-1", "WT", 3m },
                    new object[] { "WoolSpec", "W14-2", "WT", 1m });
                Assert.Equal("2", ConvertEx.ToString(Field<bllBaseBusiness>(form, "_BLL").DataBindRow["DocType"]));
                Assert.Equal("规格调整", Field<LookUpEdit>(form, "txtDocType").Text);
            }
            finally { Close(form, docNo); }
        }

        [Fact]
        public void ReturnIsAddedSavedFoundAndApproved()
        {
            frmReturnBack form = Open<frmReturnBack>("btnReturnBack");
            string docNo = null;
            try
            {
                docNo = AddSaveFindApprove(form, new object[] { "txtCustomerCode", "C914" },
                    new object[] { "VatID", "1#", "WoolSpec", "W14-1", "WT", 2m },
                    new object[] { "VatID", "2#", "WoolSpec", "W14-2", "WT", 1.5m });
                Assert.Equal(3.5m, ConvertEx.ToDecimal(Field<bllBaseBusiness>(form, "_BLL").DataBindRow["TotalWT"]));
            }
            finally { Close(form, docNo); }
        }

        [Fact]
        public void DyeStockInIsAddedSavedFoundAndApproved()
        {
            frmDyeSI form = Open<frmDyeSI>("btnDyeSI");
            string docNo = null;
            try
            {
                docNo = AddSaveFindApprove(form, new object[0],
                    new object[] { "DyeName", "D14-RED", "Qty", 4m, "Price", 2.5m },
                    new object[] { "DyeName", "D14-BLUE", "Qty", 1m, "Price", 3m });
                DataTable lines = Field<bllBaseBusiness>(form, "_BLL").CurrentBusiness.Tables["tb_DyeSIs"];
                Assert.Equal(13m, ConvertEx.ToDecimal(lines.Compute("SUM(Amount)", "")));
            }
            finally { Close(form, docNo); }
        }

        [Fact]
        public void StockTakeOfGoodsIsAddedSavedFoundAndApprovedWithNoUnapproval()
        {
            frmInventory form = Open<frmInventory>("btnInventory");
            string docNo = null;
            try
            {
                docNo = AddSaveFindApprove(form, new object[] { "txtCustomerCode", "C914" },
                    new object[] { "VatID", "1#", "WoolSpec", "W14-1", "WT", 6m },
                    new object[] { "VatID", "2#", "WoolSpec", "W14-2", "WT", 7m });
                // The approved count offers no 反审核 (the stock-take has no unapproval).
                Assert.Null(Field<ButtonInfoList>(form, "_buttons").GetButtonByName("btnUnApproval"));
            }
            finally { Close(form, docNo); }
        }

        [Fact]
        public void CustomerStockTakeIsAddedSavedFoundAndApproved()
        {
            frmST form = Open<frmST>("btnST");
            string docNo = null;
            try
            {
                docNo = AddSaveFindApprove(form, new object[0],
                    new object[] { "CustomerCode", "C914", "WoolSpec", "W14-1", "Qty", 8m },
                    new object[] { "CustomerCode", "C914", "WoolSpec", "W14-2", "Qty", 9m });
            }
            finally { Close(form, docNo); }
        }

        [Fact]
        public void OutboundConfirmationIsAddedSavedFoundApprovedAndUnapprovedWithTheirMessages()
        {
            frmPlaneSI form = Open<frmPlaneSI>("btnPlaneSI");
            string docNo = null;
            try
            {
                docNo = AddSaveFindApprove(form, new object[] { "txtRefPlaneID", "PL-14" },
                    new object[] { "CustomerCode", "C914", "VatName", "1#", "WoolSpec", "W14-1", "WT", 20m },
                    new object[] { "CustomerCode", "C915", "VatName", "2#", "WoolSpec", "W14-2", "WT", 18m });
                // Each is asked, then told done (审核成功！/反审核成功！), as on the other document forms.
                Assert.Equal(new[] { "确认", "提示" }, Click(form, "btnUnApproval", Yes));
                Assert.Equal(new[] { "确认", "提示" }, Click(form, "btnApproval", Yes));
            }
            finally { Close(form, docNo); }
        }
    }
}
