/*
 * Stock-vat picker: bllSO.FuzzySearch runs with the customer code as its search text, and
 * ExecuteTable hands the chosen vat to the callback as a one-row table with the result's columns.
 */
using System.Data;
using DRAROVIO.Business;
using DRAROVIO.Library.CommonClass;

namespace DRAROVIO.BusinessCenter.CommonForm
{
    /// <summary>
    /// 选择客户的库存缸号（已确认出库、尚未出完的缸，bllSO.FuzzySearch按客户编号查找）
    /// </summary>
    public class frmFuzzySearDyeVatID : frmFuzzyPicker
    {
        public frmFuzzySearDyeVatID()
            : base("选择库存", content => new bllSO().FuzzySearch(content),
                   new string[] { "VatName", "ContactNo", "WoolSpec", "ColorID", "ColorName", "WT", "Price" },
                   new string[] { "缸号", "合同号", "规格", "色号", "色别", "库存重量", "单价" })
        {
        }

        /// <summary>
        /// 查找客户的库存，选中的缸（一行的表）交给回调，取消时为null
        /// </summary>
        public static void ExecuteTable(string customerCode, SearchCallBackTable callBack)
        {
            using (frmFuzzySearDyeVatID form = new frmFuzzySearDyeVatID())
            {
                form.DoSearch(customerCode);
                DataTable result = form.PickTable();
                // The callback also runs when the user cancels or closes the dialog, and then it
                // gets null.
                if (callBack != null) callBack(result);
            }
        }
    }
}
