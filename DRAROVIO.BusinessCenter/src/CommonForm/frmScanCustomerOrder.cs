/*
 * Order-label scanner: the dialog opens empty, and a code that is scanned or typed runs
 * FindOrderDetail. ShowForm turns the chosen order line into a PlaneModel, or returns null on
 * cancel.
 */
using System.Data;
using DRAROVIO.Business;
using DRAROVIO.Common;
using DRAROVIO.Interfaces;
using DRAROVIO.Models.ModelsCustomer;

namespace DRAROVIO.BusinessCenter.CommonForm
{
    /// <summary>
    /// 扫描订单标签：按扫到的订单号或订单明细号找订单明细（bllcustomer_order.ReportCustomerOrder），
    /// 选中的明细作为排缸内容返回（合同编号和关联的订单明细都是明细号），取消返回null
    /// </summary>
    public class frmScanCustomerOrder : frmFuzzyPicker
    {
        public frmScanCustomerOrder()
            : base("扫描订单条码", FindOrderDetail,
                   new string[] { "f_order_code", "CustomerName", "f_WoolSpec", "f_color_code", "f_color_name", "f_wt", "f_current_state" },
                   new string[] { "订单号", "客户", "规格", "色号", "色别", "重量", "状态" })
        {
        }

        private static DataTable FindOrderDetail(string barcode)
        {
            // Every order line is fetched with empty filters and then narrowed in memory below.
            DataTable lines = new bllcustomer_order().ReportCustomerOrder(new Querycustomer_order { f_order_code = string.Empty, f_customer_code = string.Empty });
            foreach (DataRow row in lines.Select())
                if (barcode == string.Empty || (ConvertEx.ToString(row["f_order_code"]) != barcode && ConvertEx.ToString(row["f_detail_id"]) != barcode)) row.Delete();
            lines.AcceptChanges();
            return lines;
        }

        public static PlaneModel ShowForm()
        {
            using (frmScanCustomerOrder form = new frmScanCustomerOrder())
            {
                DataRow row = form.Pick();
                if (row == null) return null;
                // ContactNo and f_related_order_rowIndex both take the detail id, and ContactType
                // is a fixed text, so the plan points back to this one order line.
                return new PlaneModel
                {
                    CustomerCode = ConvertEx.ToString(row["f_customer_code"]),
                    CustomerName = ConvertEx.ToString(row["CustomerName"]),
                    WoolSpec = ConvertEx.ToString(row["f_WoolSpec"]),
                    ColorID = ConvertEx.ToString(row["f_color_code"]),
                    ColorName = ConvertEx.ToString(row["f_color_name"]),
                    WT = ConvertEx.ToDecimal(row["f_wt"]),
                    ContactNo = ConvertEx.ToString(row["f_detail_id"]),
                    ContactType = "订单",
                    Remark = ConvertEx.ToString(row["f_description"]),
                    f_related_order_rowIndex = ConvertEx.ToString(row["f_detail_id"]),
                };
            }
        }
    }
}
