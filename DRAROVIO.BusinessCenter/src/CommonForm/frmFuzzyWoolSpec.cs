/*
 * Wool-spec picker: the search lambda passes the typed text, an empty second argument and the
 * captured customer code to bllWoolSpec.FuzzySearch. One Execute shows rows the caller already
 * has; the other searches from an editor's text and reports the chosen row through a callback.
 */
using System.Data;
using DevExpress.XtraEditors;
using DRAROVIO.Business;
using DRAROVIO.Common;
using DRAROVIO.Library.CommonClass;

namespace DRAROVIO.BusinessCenter.CommonForm
{
    /// <summary>
    /// 选择规格（有客户时查客户的规格，bllWoolSpec.FuzzySearch）
    /// </summary>
    public class frmFuzzyWoolSpec : frmFuzzyPicker
    {
        public frmFuzzyWoolSpec(string customerCode)
            : base("选择规格", content => new bllWoolSpec().FuzzySearch(content, "", customerCode),
                   new string[] { "f_WoolSpec", "f_stand_wt" }, new string[] { "规格", "标准重量" })
        {
        }

        /// <summary>
        /// 从已查到的规格中选一个，取消时返回null
        /// </summary>
        public static DataRow Execute(DataTable specs)
        {
            // This form is built with an empty customer code, so any new search made inside the
            // dialog has an empty customer filter.
            using (frmFuzzyWoolSpec form = new frmFuzzyWoolSpec(string.Empty))
            {
                form.ShowResult(specs);
                return form.Pick();
            }
        }

        /// <summary>
        /// 按编辑框的内容查找客户的规格，选中的规格交给回调，取消时为null
        /// </summary>
        public static void Execute(ButtonEdit editor, string customerCode, SearchCallBack callBack)
        {
            using (frmFuzzyWoolSpec form = new frmFuzzyWoolSpec(customerCode))
            {
                // A null editor means empty search text.
                form.DoSearch(editor == null ? string.Empty : ConvertEx.ToString(editor.EditValue).Trim());
                DataRow result = form.Pick();
                if (callBack != null) callBack(result);
            }
        }
    }
}
