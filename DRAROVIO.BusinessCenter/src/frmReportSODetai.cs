/*
 * Shows the outbound detail report. The user sets a date range, a customer code and a spec, and
 * the query button packs them into a QueryReportSO, passes it to bllSO.Report_SO and binds the
 * result to the summary grid.
 */
using System;
using DRAROVIO.Business;
using DRAROVIO.Common;
using DRAROVIO.Interfaces;
using DRAROVIO.Library;

namespace DRAROVIO.BusinessCenter
{
    /// <summary>
    /// 出库明细报表
    /// </summary>
    public partial class frmReportSODetai : frmBaseChild
    {
        private bllSO _BLLInstance;
        //当前服务器时间
        private DateTime serverTime = CommonData.ServerTime;

        public frmReportSODetai()
        {
            InitializeComponent();
            _BLLInstance = new bllSO();
            new GridViewPrint(gvSummary, this.Text);
        }

        private void frmReportSODetai_Load(object sender, EventArgs e)
        {
            InitButtons();
            // Defaults to the current month so far. A server time of 15 March gives 1 March to 15
            // March, with the end date at midnight.
            txtFromDate.DateTime = new DateTime(serverTime.Year, serverTime.Month, 1);
            txtEndDate.DateTime = serverTime.Date;
        }

        private void DoQuery()
        {
            // Text filters are trimmed of surrounding spaces before they go into the query object.
            QueryReportSO query = new QueryReportSO
            {
                StartDate = txtFromDate.DateTime,
                EndDate = txtEndDate.DateTime,
                CustomerCode = ConvertEx.ToString(txtCustomerCode.EditValue).Trim(),
                Spec = txtWoolSpec.Text.Trim()
            };
            frmWaiting.ShowMe(this, "正在加载数据，请稍候......");
            gcSummary.DataSource = _BLLInstance.Report_SO(query);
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
    }
}
