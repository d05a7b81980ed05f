/*
 * Lists a customer's stock documents and balance weights per spec over a date range. The load
 * handler presets the range to the first day of the server's current month through today's server
 * date. DoQuery passes the trimmed customer code, the trimmed spec text and both dates to
 * bllCustomer.GetCustomerRIList, and binds the result straight to the grid, whose columns are
 * fixed at design time.
 */
using System;
using DRAROVIO.Business;
using DRAROVIO.Common;
using DRAROVIO.Library;

namespace DRAROVIO.BusinessCenter
{
    /// <summary>
    /// 客户库存明细：客户每个规格在日期范围内的出入库单据和结存重量
    /// </summary>
    public partial class frmGetCustomerRIList : frmBaseChild
    {
        private bllCustomer _BLLInstance;
        //当前服务器时间
        private DateTime serverTime = CommonData.ServerTime;

        public frmGetCustomerRIList()
        {
            InitializeComponent();
            _BLLInstance = new bllCustomer();
            new GridViewPrint(gvSummary, this.Text);
        }

        private void frmGetCustomerRIList_Load(object sender, EventArgs e)
        {
            InitButtons();
            txtFromDate.DateTime = new DateTime(serverTime.Year, serverTime.Month, 1);
            txtEndDate.DateTime = serverTime.Date;
        }

        private void DoQuery()
        {
            frmWaiting.ShowMe(this, "正在加载数据，请稍候......");
            // No input is rejected here: an empty customer code or spec goes through as an empty
            // string.
            gcSummary.DataSource = _BLLInstance.GetCustomerRIList(ConvertEx.ToString(txtCustomerCode.EditValue).Trim(),
                txtWoolSpec.Text.Trim(), txtFromDate.DateTime, txtEndDate.DateTime);
            frmWaiting.HideMe(this);
        }

        private void btnQuery_Click(object sender, EventArgs e)
        {
            DoQuery();
        }

        private void btnEmpty_Click(object sender, EventArgs e)
        {
            // Only the search panel is passed, and the grid lies outside it.
            ClearContainerEditorText(pnlSearch);
        }
    }
}
