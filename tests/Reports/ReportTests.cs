using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using DRAROVIO.Business;
using DRAROVIO.Interfaces;
using DRAROVIO.Models;
using DRAROVIO.ReportFastReport;
using DRAROVIO.Tests.Business;
using Xunit;
using static DRAROVIO.Tests.FormDriver;

namespace DRAROVIO.Tests.Reports
{
    /// <summary>
    /// The test's timers close the modal forms that open, so it runs apart from the other form tests.
    /// </summary>
    [CollectionDefinition("Reports", DisableParallelization = true)]
    public class ReportsCollection { }

    /// <summary>
    /// The delivery-note print form (frmReportSO) as the sales form opens it, on a delivery note saved
    /// through bllSO: the layout Reports\rptSO.frx filled from usp_Rpt_SO and printed, which here
    /// writes the PDF.
    /// </summary>
    [Collection("Reports")]
    public class ReportTests
    {
        /// <summary>
        /// Opens frmReportSO modally for <paramref name="docNo"/> and clicks <paramref name="button"/>;
        /// message boxes it raises are closed and their captions returned.
        /// </summary>
        private static List<string> RunReportSO(string docNo, string button)
        {
            var messages = new List<string>();
            bool clicked = false;
            // Two timers: a timer does not tick again while its own tick runs a message box.
            var closer = new Timer { Interval = 50 };
            closer.Tick += (s, e) =>
            {
                foreach (Form box in Application.OpenForms.Cast<Form>().Where(f => !(f is frmReportSO) && f.Visible && f.Modal).ToList())
                {
                    messages.Add(box.Text);
                    box.Close();
                }
            };
            var driver = new Timer { Interval = 50 };
            driver.Tick += (s, e) =>
            {
                frmReportSO dialog = Application.OpenForms.OfType<frmReportSO>().FirstOrDefault(f => f.Visible);
                if (dialog == null || clicked) return;
                clicked = true;
                // Under the test runner Application.StartupPath is the runner's folder; the layouts
                // stand beside the test assembly as they stand beside the program.
                typeof(frmReportSO).GetField("fileName", BindingFlags.Instance | BindingFlags.NonPublic)
                    .SetValue(dialog, Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Reports", "rptSO.frx"));
                ((Button)dialog.Controls.Find(button, true)[0]).PerformClick();
                dialog.Close();
            };
            closer.Start();
            driver.Start();
            try { frmReportSO.Execute(new QuerySO() { DocNo = docNo }); }
            finally { closer.Dispose(); driver.Dispose(); }
            Assert.True(clicked, "frmReportSO was not shown");
            return messages;
        }

        [Fact]
        public void SavedDeliveryNotePrintsToAPdfWithItsNumberAndLines()
        {
            Session.Start();
            bllSO bll = new bllSO();
            bll.GetDataByKey("-", true);
            bll.NewBusiness();
            bll.DataBindRow[tb_SO.CustomerCode] = "C900";
            bll.DataBindRow[tb_SO.CarNo] = "CAR-88";
            DataTable detail = bll.CurrentBusiness.Tables[tb_SODetail.__TableName];
            DataRow line = detail.NewRow();
            line[tb_SODetail.BatchNo] = "BATCH-RPT-1";
            line[tb_SODetail.WoolSpec] = "2/48NM";
            line[tb_SODetail.WT] = 12.5m;
            line[tb_SODetail.Qty] = 9m;
            line[tb_SODetail.Number] = "6";
            detail.Rows.Add(line);
            SaveResult result = bll.Update(bll.CreateSaveData(bll.CurrentBusiness));
            Assert.True(result.Success);

            string pdf = Path.Combine(Path.GetTempPath(), "FastReport.StandIn", "rptSO.pdf");
            File.Delete(pdf);
            int printed = 0;
            EventHandler onPrinted = (s, e) => printed++;
            FastReport.Utils.Config.ReportSettings.ReportPrinted += onPrinted;
            try
            {
                // Without a number the form refuses before it queries or prints.
                Assert.Equal(new[] { "警告" }, RunReportSO("", "btnPrint"));
                Assert.False(File.Exists(pdf));

                Assert.Empty(RunReportSO(result.DocNo, "btnPrint"));
            }
            finally
            {
                FastReport.Utils.Config.ReportSettings.ReportPrinted -= onPrinted;
                bll.Delete(result.DocNo);
            }
            Assert.Equal(1, printed);
            string text = PdfText(pdf);
            Assert.Contains(result.DocNo, text);
            Assert.Contains("CAR-88", text);
            Assert.Contains("BATCH-RPT-1", text);
            // 件数 is what the delivery form shows under it (Number), before the weight.
            Assert.Matches(new Regex("BATCH-RPT-1 .* 6 +12\\.50 "), text);
        }
    }
}
