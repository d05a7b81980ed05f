/*
 * Lists a customer's stock for each spec over one accounting period. On load, the period box is
 * filled with the current period. The query button sends the trimmed customer code and period to
 * the business layer and binds the result to the summary grid, with a waiting form shown
 * meanwhile.
 */
using System;
using DRAROVIO.Business;
using DRAROVIO.Common;
using DRAROVIO.Library;

namespace DRAROVIO.BusinessCenter
{
    /// <summary>
    /// 客户库存：客户每个规格在会计期间的期初、入库、出库和结存重量
    /// </summary>
    public partial class frmCustomerRI : frmBaseChild
    {
        private bllCustomer _BLLInstance;

        public frmCustomerRI()
        {
            InitializeComponent();
            _BLLInstance = new bllCustomer();
            new GridViewPrint(gvSummary, this.Text);
        }

        private void frmCustomerRI_Load(object sender, EventArgs e)
        {
            InitButtons();
            // The current period comes from shared data, so a query works without typing a period.
            txtPeriod.Text = CommonData.Current_Period;
        }

        private void DoQuery()
        {
            frmWaiting.ShowMe(this, "正在加载数据，请稍候......");
            // Nothing is checked before querying, so a blank customer code or period is passed on
            // as an empty string.
            gcSummary.DataSource = _BLLInstance.GetCustomerRI(ConvertEx.ToString(txtCustomerCode.EditValue).Trim(), txtPeriod.Text.Trim());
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
