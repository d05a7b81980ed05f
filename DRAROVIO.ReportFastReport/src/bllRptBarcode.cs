/*
 * Builds the barcode report from a template file in the Reports folder under the startup path and
 * binds it to a caller's DataTable, then either previews it or prints it. Both paths share
 * CreateReport, and one lazily created instance is reached through Current.
 */
using System.Windows.Forms;
using System.Data;
using DRAROVIO.Library.FastReportForms;
using DRAROVIO.Common;
using DRAROVIO.Library;

namespace DRAROVIO.ReportFastReport
{
    public class bllRptBarcode
    {
        private static bllRptBarcode _Current;
        public static bllRptBarcode Current
        {
            get
            {
                if (_Current == null)
                {
                    _Current = new bllRptBarcode();
                }
                return _Current;
            }
        }
        private string reprtFile = Application.StartupPath + @"\Reports\barcode.frx";
        public void Privew(Form owner, DataTable data)
        {
            CCursor.ShowWaitCursor();
            FastReport.Report report = CreateReport(data);
            frmPreview.Preview(report, owner);
        }

        public void DoPrint(DataTable data)
        {
            FastReport.Report report = CreateReport(data);
            // Shows the print dialog before the prepared pages are printed.
            report.PrintSettings.ShowDialog = true;
            report.Prepare();
            report.PrintPrepared();
        }

        private FastReport.Report CreateReport(DataTable data)
        {
            FastReport.Report report = new FastReport.Report();
            report.Load(this.reprtFile);
            // The caller's table is renamed in place, so its TableName stays M after this call.
            data.TableName = "M";
            report.RegisterData(data, "M");
            report.GetDataSource("M").Enabled = true;
            (report.FindObject("Data1") as FastReport.DataBand).DataSource = report.GetDataSource("M");
            return report;
        }
    }
}
