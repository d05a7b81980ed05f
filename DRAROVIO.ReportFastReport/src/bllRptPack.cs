/*
 * Previews or prints the packing report template from the Reports folder under the startup path,
 * bound to a caller's DataTable, with an optional callback run when a print happens. The callback
 * is attached to FastReport's global ReportPrinted setting only for the length of one preview or
 * print call. It is detached in a finally block, so a stale handler is not left behind when the
 * call returns or throws.
 */
using System;
using System.Windows.Forms;
using System.Data;

using DRAROVIO.Library.FastReportForms;
using DRAROVIO.Library;
using DRAROVIO.Common;

namespace DRAROVIO.ReportFastReport
{
    public class bllRptPack
    {
        /// <summary>
        /// Created on first access to Current and reused afterwards.
        /// </summary>
        private static bllRptPack _Current;
        public static bllRptPack Current
        {
            get
            {
                if (_Current == null)
                {
                    _Current = new bllRptPack();
                }
                return _Current;
            }
        }
        private string reprtFile = Application.StartupPath + @"\Reports\pack.frx";

        public void Privew(Form owner, DataTable data)
        {
            CCursor.ShowWaitCursor();
            FastReport.Report report = CreateReport(data);
            frmPreview.Preview(report, owner);
        }

        /// <summary>
        /// The callback runs only for prints raised before Preview returns, because the handler is
        /// removed right after.
        /// </summary>
        public void Privew(Form owner, DataTable data,Action onPrinted)
        {
            CCursor.ShowWaitCursor();
            var report = CreateReport(data);
            EventHandler eventHandler = (object sender, EventArgs e) =>
            {
                onPrinted();
            };
            // The subscription is made on the shared config rather than on this report object, so
            // the callback is not tied to this particular report.
            FastReport.Utils.Config.ReportSettings.ReportPrinted += eventHandler;
            try
            {
                frmPreview.Preview(report, owner);
            }
            finally
            {
                FastReport.Utils.Config.ReportSettings.ReportPrinted -= eventHandler;
            }
        }

        public void DoPrint(DataTable data, Action onPrinted = null)
        {
            FastReport.Report report = CreateReport(data);
            report.PrintSettings.ShowDialog = true;
            // Stays null when no callback is given, which tells the finally block there is nothing
            // to detach.
            EventHandler eventHandler = null;
            if (onPrinted != null)
            {

                eventHandler = (object sender, EventArgs e) =>
                {
                    onPrinted();
                };
                FastReport.Utils.Config.ReportSettings.ReportPrinted += eventHandler;
            }
            // The handler is removed in finally, even if Prepare or PrintPrepared throws.
            try
            {
                report.Prepare();
                report.PrintPrepared();
            }
            finally
            {
                if (eventHandler != null)
                {
                    FastReport.Utils.Config.ReportSettings.ReportPrinted -= eventHandler;
                }
            }
        }

        private FastReport.Report CreateReport(DataTable data)
        {
            FastReport.Report report = new FastReport.Report();
            report.Load(this.reprtFile);
            // Renames the caller's table in place, and the band Data1 is then bound to the source
            // registered as M.
            data.TableName = "M";
            report.RegisterData(data, "M");
            report.GetDataSource("M").Enabled = true;
            (report.FindObject("Data1") as FastReport.DataBand).DataSource = report.GetDataSource("M");
            return report;
        }
    }
}
