/*
 * Shows the transfer detail report. The dates, the out-customer, the in-customer and the spec
 * entered in the search panel go into a QueryReportTransfer, which is passed to
 * bllTransfer.Report_Transfer, and the returned data is bound to the summary grid.
 */
using System;
using DRAROVIO.Business;
using DRAROVIO.Common;
using DRAROVIO.Interfaces;
using DRAROVIO.Library;

namespace DRAROVIO.BusinessCenter
{
    /// <summary>
    /// 调拨明细报表
    /// </summary>
    public partial class frmReportTransferDetail : frmBaseChild
    {
        private bllTransfer _BLLInstance;
        //当前服务器时间
        private DateTime serverTime = CommonData.ServerTime;

        public frmReportTransferDetail()
        {
            InitializeComponent();
            _BLLInstance = new bllTransfer();
            new GridViewPrint(gvSummary, this.Text);
        }

        private void frmReportTransferDetail_Load(object sender, EventArgs e)
        {
            InitButtons();
            // Starts the range on the first of the server month and ends it on today's date.
            // Server time 20 June gives 1 June to 20 June.
            txtFromDate.DateTime = new DateTime(serverTime.Year, serverTime.Month, 1);
            txtEndDate.DateTime = serverTime.Date;
        }

        private void DoQuery()
        {
            // The out-customer and in-customer are separate filters, each trimmed of surrounding
            // spaces.
            QueryReportTransfer query = new QueryReportTransfer
            {
                StartDate = txtFromDate.DateTime,
                EndDate = txtEndDate.DateTime,
                CustomerF = ConvertEx.ToString(txtCustomerF.EditValue).Trim(),
                CustomerT = ConvertEx.ToString(txtCustomerT.EditValue).Trim(),
                WoolSpec = txtWoolSpec.Text.Trim()
            };
            frmWaiting.ShowMe(this, "正在加载数据，请稍候......");
            gcSummary.DataSource = _BLLInstance.Report_Transfer(query);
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
