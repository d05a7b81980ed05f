/*
 * Shows, for one customer, the dye lots already scheduled but not yet fully shipped. The query
 * button reads the customer code and refuses a blank one. Otherwise it binds the business layer's
 * result to the summary grid while a waiting form is shown.
 */
using System;
using DRAROVIO.Business;
using DRAROVIO.Common;
using DRAROVIO.Library;

namespace DRAROVIO.BusinessCenter
{
    /// <summary>
    /// 未发货情况：客户已排缸、还没有出库完的缸
    /// </summary>
    public partial class frmCustomerNSO : frmBaseChild
    {
        /// <summary>
        /// Created once in the constructor and reused for every query.
        /// </summary>
        private bllSO _BLLInstance;

        public frmCustomerNSO()
        {
            InitializeComponent();
            _BLLInstance = new bllSO();
            // Adds printing to the summary grid, using the form caption as the title.
            new GridViewPrint(gvSummary, this.Text);
        }

        private void frmCustomerNSO_Load(object sender, EventArgs e)
        {
            InitButtons();
        }

        private void DoQuery()
        {
            string customerCode = ConvertEx.ToString(txtCustomerCode.EditValue).Trim();
            // A code made only of spaces is blank after Trim, so no query runs and focus goes back
            // to the box.
            if (customerCode == "")
            {
                Msg.Warning("请输入客户编号！");
                txtCustomerCode.Focus();
                return;
            }
            frmWaiting.ShowMe(this, "正在加载数据，请稍候......");
            gcSummary.DataSource = _BLLInstance.GetCustomerNSO(customerCode);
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
