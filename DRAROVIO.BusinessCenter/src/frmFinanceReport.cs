/*
 * Shows one customer's statement for a chosen date range in a grid whose per-spec columns are
 * rebuilt on every query. The load handler presets the range, and DoQuery then requires a customer
 * code and fetches a DataSet from bllFinance. It drops the previous WoolSpec columns, adds an
 * inbound and an outbound weight column for each row of the WoolSpec table, and only then binds
 * the DataSource table. The grid matches data by FieldName, so these names must match the columns
 * the business layer returns.
 */
using System;
using System.Data;
using DevExpress.XtraGrid.Columns;
using DRAROVIO.Business;
using DRAROVIO.Common;
using DRAROVIO.Library;

namespace DRAROVIO.BusinessCenter
{
    /// <summary>
    /// 财务报表(待收款账款)：客户在日期范围内的对账单，每个规格一列入库重量、一列出库重量
    /// </summary>
    public partial class frmFinanceReport : frmBaseChild
    {
        private bllFinance _BLLInstance;
        //当前服务器时间
        private DateTime serverTime = CommonData.ServerTime;

        public frmFinanceReport()
        {
            InitializeComponent();
            _BLLInstance = new bllFinance();
            new GridViewPrint(gvSummary, this.Text);
        }

        private void frmFinanceReport_Load(object sender, EventArgs e)
        {
            InitButtons();
            // The range defaults to the current server month so far; a server time on day 15 gives
            // day 1 through day 15 of that month.
            txtFromDate.DateTime = new DateTime(serverTime.Year, serverTime.Month, 1);
            txtEndDate.DateTime = serverTime.Date;
        }

        private void DoQuery()
        {
            string customerCode = ConvertEx.ToString(txtCustomerCode.EditValue).Trim();
            // An empty or blank code shows a warning and returns before any loading, so the grid
            // keeps whatever it showed before.
            if (customerCode == "")
            {
                Msg.Warning("请输入客户编号！");
                txtCustomerCode.Focus();
                return;
            }
            frmWaiting.ShowMe(this, "正在加载数据，请稍候......");
            DataSet ds = _BLLInstance.GetFinanceReport(customerCode, txtFromDate.DateTime, txtEndDate.DateTime);

            // The spec columns (WoolSpec{n}POWT/SOWT) follow the specs of this customer, so the
            // ones of the previous query go first.
            for (int i = gvSummary.Columns.Count - 1; i >= 0; i--)
            {
                if (gvSummary.Columns[i].FieldName.StartsWith("WoolSpec")) gvSummary.Columns.RemoveAt(i);
            }
            // The counter starts at 1 and follows the row order of WoolSpec, so two specs give
            // WoolSpec1POWT, WoolSpec1SOWT, WoolSpec2POWT and WoolSpec2SOWT.
            int n = 1;
            foreach (DataRow spec in ds.Tables["WoolSpec"].Rows)
            {
                AddColumn(string.Format("WoolSpec{0}POWT", n), spec["SpecName"] + " 入库");
                AddColumn(string.Format("WoolSpec{0}SOWT", n), spec["SpecName"] + " 出库");
                n++;
            }
            // Binding comes after the columns are added so that each new field name finds its
            // data.
            gcSummary.DataSource = ds.Tables["DataSource"];
            frmWaiting.HideMe(this);
        }

        private void AddColumn(string fieldName, string caption)
        {
            GridColumn column = gvSummary.Columns.AddVisible(fieldName, caption);
            column.Name = "col" + fieldName;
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
