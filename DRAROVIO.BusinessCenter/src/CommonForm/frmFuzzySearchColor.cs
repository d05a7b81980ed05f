/*
 * Colour picker for one customer: the customer code is captured in the search lambda, so every
 * search, including later ones typed into the dialog, covers only that customer.
 */
using System.Data;
using DevExpress.XtraEditors;
using DRAROVIO.Business;
using DRAROVIO.Common;
using DRAROVIO.Library.CommonClass;

namespace DRAROVIO.BusinessCenter.CommonForm
{
    /// <summary>
    /// 选择客户的染色配方（色号或色别中含查找内容，bllCustomerColor.FuzzySearch）
    /// </summary>
    public class frmFuzzySearchColor : frmFuzzyPicker
    {
        public frmFuzzySearchColor(string customerCode)
            : base("选择色号", content => new bllCustomerColor().FuzzySearch(customerCode, content),
                   new string[] { "ColorID", "ColorName", "Remark" }, new string[] { "色号", "色别", "备注" })
        {
        }

        /// <summary>
        /// 按编辑框的内容查找客户的配方，选中的配方交给回调，取消时为null
        /// </summary>
        public static void Execute(ButtonEdit editor, string customerCode, SearchCallBack callBack)
        {
            using (frmFuzzySearchColor form = new frmFuzzySearchColor(customerCode))
            {
                // A null editor gives empty search text; otherwise the editor's trimmed value is
                // used. The callback gets null on cancel.
                form.DoSearch(editor == null ? string.Empty : ConvertEx.ToString(editor.EditValue).Trim());
                DataRow result = form.Pick();
                if (callBack != null) callBack(result);
            }
        }
    }
}
