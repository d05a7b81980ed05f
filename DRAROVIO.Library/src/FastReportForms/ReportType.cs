/*
 * Distinguishes two print kinds a report can produce: a document or a check list.
 */
using System.Windows.Forms;
using DRAROVIO.Common;
using DRAROVIO.Business;
using FastReport;
using FastReport.Export.Pdf;
using DRAROVIO.Core;

namespace DRAROVIO.Library.FastReportForms
{
    public enum ReportType
    {
        PrintDocument,
        PrintCheckList
    }
}
