/*
 * Lists the packs whose date falls in a chosen range, lets the user tick them and prints labels
 * for the ticked ones. Load seeds the range from server time, and DoQuery binds the query result
 * table to gcSummary. Printing and select-all both work on that table's FlagCheck column. After a
 * print, the query runs again so the grid shows the updated print counts.
 */
using System;
using System.Data;
using System.Linq;
using DRAROVIO.Business;
using DRAROVIO.Common;
using DRAROVIO.Library;
using DRAROVIO.Library.CommonClass;
using DRAROVIO.ReportFastReport;

namespace DRAROVIO.BusinessCenter
{
    /// <summary>
    /// 包装数据：日期范围内的包装，勾选后打印包装标签，打印后记下打印次数
    /// </summary>
    public partial class frmReportPack : frmBaseChild
    {
        private bllcustomer_order _BLLInstance;
        //当前服务器时间
        private DateTime serverTime = CommonData.ServerTime;

        public frmReportPack()
        {
            InitializeComponent();
            _BLLInstance = new bllcustomer_order();
        }

        private void frmReportPack_Load(object sender, EventArgs e)
        {
            InitButtons();
            DataBinderTools.BoundCheckEdit(repM_FlagCheck);
            // Server time is read once when the form is built, so if it falls on the 15th the
            // range runs from the 1st of that month through the 15th.
            txtFromDate.DateTime = new DateTime(serverTime.Year, serverTime.Month, 1);
            txtEndDate.DateTime = serverTime.Date;
        }

        private void DoQuery()
        {
            frmWaiting.ShowMe(this, "正在加载数据，请稍候......");
            // 'Y' keeps only the packs never printed.
            gcSummary.DataSource = _BLLInstance.Query_Pack(txtFromDate.DateTime, txtEndDate.DateTime, chkNoPrint.Checked ? "Y" : "N");
            frmWaiting.HideMe(this);
        }

        private void btnQuery_Click(object sender, EventArgs e)
        {
            DoQuery();
        }

        private void btnEmpty_Click(object sender, EventArgs e)
        {
            ClearContainerEditorText(pnlSearch);
        }

        private void btnPrint_Click(object sender, EventArgs e)
        {
            DataTable source = gcSummary.DataSource as DataTable;
            // With no bound table nothing can be selected, so the empty array falls through to the
            // warning.
            DataRow[] rows = source == null ? new DataRow[0] : source.Select("FlagCheck='Y'");
            if (rows.Length <= 0)
            {
                Msg.Warning("您还未选择需要打印的数据！");
                return;
            }
            // The preview gets a copy of the ticked rows rather than the grid's own table.
            DataTable dt = rows.CopyToDataTable();
            // Each print from the preview counts once more on every printed pack.
            bllRptPack.Current.Privew(this, dt, () =>
            {
                foreach (DataRow row in dt.Rows) _BLLInstance.DoSyncUpdate_Print(ConvertEx.ToString(row["f_id"]));
            });
            // Reloading replaces the grid table so it shows the counts updated in the print
            // callback.
            DoQuery();
        }

        private void chkAll_CheckedChanged(object sender, EventArgs e)
        {
            DataBinder.SetCheck(gcSummary.DataSource as DataTable, "FlagCheck", chkAll.Checked);
            // The flag is changed in the table directly, so the grid must be told to redraw.
            gcSummary.RefreshDataSource();
        }
    }
}
