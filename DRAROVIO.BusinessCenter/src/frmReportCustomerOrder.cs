/*
 * Lists customer orders in a grid, filtered by an order-date range, customer and order code, and
 * sends the rows the user ticks to a barcode print preview. Load sets the default dates and runs
 * the first query. Select-all and print both work on the DataTable that the last query placed in
 * gcSummary.
 */
using DRAROVIO.Library; using DRAROVIO.Common; using System.Windows.Forms; using System; using DRAROVIO.Business; using DRAROVIO.Library.CommonClass; using System.Data; using DRAROVIO.Interfaces; using DRAROVIO.CodeGeneratorCore; using DRAROVIO.ReportFastReport;

namespace DRAROVIO.BusinessCenter
{
	/// <summary>
	/// 客户订单
	/// </summary>
	public partial class frmReportCustomerOrder : frmBaseChild
	{
		private bllcustomer_order _BLLInstance;
		//当前服务器时间
		private DateTime serverTime = CommonData.ServerTime;

		public frmReportCustomerOrder()
		{
			InitializeComponent();
			_BLLInstance = new bllcustomer_order();
		}
		private void frmReportCustomerOrder_Load(object sender, EventArgs e)
		{
			InitButtons();
			DataBinderTools.BoundCheckEdit(repM_FlagCheck);
			
		    // Defaults to the first of the current month through today; a server date on day 17
		    // gives day 1 to day 17 of that month.
		    txt_start_order_date.DateTime = new DateTime(serverTime.Year, serverTime.Month, 1);
            txt_end_order_date.DateTime = new DateTime(serverTime.Year, serverTime.Month, serverTime.Day);
			DoQuery();
		}
		private void DoQuery()
		{
			Querycustomer_order query = new Querycustomer_order
			{
				Start_order_date = ConvertEx.ToSqlDateTime(txt_start_order_date.DateTime),
				End_order_date = ConvertEx.ToSqlDateTime(txt_end_order_date.DateTime),
				f_customer_code = ConvertEx.ToString(txt_f_customer_code.EditValue),
                f_order_code=txt_f_order_code.Text

            };

			frmWaiting.ShowMe(this, "正在加载数据，请稍候......");
			var dt = this._BLLInstance.ReportCustomerOrder(query);
			gcSummary.DataSource = dt;
			frmWaiting.HideMe(this);
		}
		#region 按钮事件
		private void btnQuery_Click(object sender, EventArgs e)
		{
			DoQuery();
		}

		private void btnEmpty_Click(object sender, EventArgs e)
		{
			ClearContainerEditorText(pnlSearch);
		}
        private DataTable GetCheckTable()
        {
            if (this.gcSummary.DataSource is DataTable dt)
            {
                // Narrows the view to ticked rows, copies them into a new table, then clears the
                // filter so the grid shows every row again.
                dt.DefaultView.RowFilter = "FlagCheck='Y'";
                var checkTable = dt.DefaultView.ToTable();
                dt.DefaultView.RowFilter = string.Empty;
                return checkTable;
            }
            return null;
        }
        private void btnPrint_Click(object sender, EventArgs e)
        {
            var dt = GetCheckTable();
            if (dt == null || dt.Rows.Count <= 0)
            {
                Msg.Warning("您还未选择需要打印的数据！");
                return;
            }
            foreach (DataRow dtRow in dt.Rows)
            {
                // A single row still in this state stops the whole print.
                if (dtRow["f_current_state"].ToString() == "待确认")
                {
                    Msg.Warning("当前包含待确认数据，请先确认数据后再打印");
                    return;
                }

            }
            bllRptBarcode.Current.Privew(this, dt);
        }
        #endregion

        private void chkAll_CheckedChanged(object sender, EventArgs e)
        {
            // Ticks or unticks every row, then refreshes so the grid redraws the changed check
            // boxes.
            DataBinder.SetCheck(gcSummary.DataSource as DataTable, "FlagCheck", chkAll.Checked);
            gcSummary.RefreshDataSource();
        }
    }
}
