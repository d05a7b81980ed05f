/*
 * Fills a grid with the rows that bllPO.Report_PODetail returns for the date range, customer code
 * and spec entered in the search panel. The range defaults to the first day of the server time's
 * month through the server date. GridViewPrint is attached to the grid using the form's title.
 */
using System;
using DRAROVIO.Business;
using DRAROVIO.Common;
using DRAROVIO.Interfaces;
using DRAROVIO.Library;

namespace DRAROVIO.BusinessCenter
{
    /// <summary>
    /// 入库明细报表
    /// </summary>
    public partial class frmReportPODetail : frmBaseChild
    {
        private bllPO _BLLInstance;
        //当前服务器时间
        private DateTime serverTime = CommonData.ServerTime;

        public frmReportPODetail()
        {
            InitializeComponent();
            _BLLInstance = new bllPO();
            new GridViewPrint(gvSummary, this.Text);
        }

        private void frmReportPODetail_Load(object sender, EventArgs e)
        {
            InitButtons();
            // For example, a server time on the 20th of a month gives a range from the 1st to the
            // 20th of that month.
            txtFromDate.DateTime = new DateTime(serverTime.Year, serverTime.Month, 1);
            txtEndDate.DateTime = serverTime.Date;
        }

        private void DoQuery()
        {
            // The customer code and spec are trimmed; the dates are passed as the editors hold
            // them.
            QueryReportPO query = new QueryReportPO
            {
                StartDate = txtFromDate.DateTime,
                EndDate = txtEndDate.DateTime,
                CutomerCode = ConvertEx.ToString(txtCustomerCode.EditValue).Trim(),
                WoolSpec = txtWoolSpec.Text.Trim()
            };
            frmWaiting.ShowMe(this, "正在加载数据，请稍候......");
            // The returned result is bound straight to the grid, replacing any earlier result.
            gcSummary.DataSource = _BLLInstance.Report_PODetail(query);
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
