/*
 * Shows a FastReport report in the report's own preview window.
 */
using System.Windows.Forms;
using DevExpress.XtraEditors;
using FastReport;

namespace DRAROVIO.Library.FastReportForms
{
    /// <summary>
    /// 报表预览
    /// </summary>
    public class frmPreview : XtraForm
    {
        /// <summary>
        /// 生成报表并在预览窗口中显示（模式窗口，属于owner）
        /// </summary>
        public static void Preview(Report report, Form owner)
        {
            // Prepare builds the pages that ShowPrepared then shows modally for the owner.
            report.Prepare();
            report.ShowPrepared(true, owner);
        }
    }
}
