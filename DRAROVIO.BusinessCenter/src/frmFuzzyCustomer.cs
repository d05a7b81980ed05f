/*
 * A customer picker built on frmFuzzyPicker. The base class receives a title, a search function
 * that calls bllCustomer.FuzzySearch, and the code and name fields with their captions.
 * ExecuteTable runs a search from an editor's text and hands the picked table to a callback.
 */
using System.Data;
using DevExpress.XtraEditors;
using DRAROVIO.Business;
using DRAROVIO.Common;
using DRAROVIO.Library.CommonClass;
using DRAROVIO.Models;

namespace DRAROVIO.BusinessCenter
{
    /// <summary>
    /// 选择客户（客户编号、名称、助记码、联系人或电话中含查找内容，bllCustomer.FuzzySearch）
    /// </summary>
    public class frmFuzzyCustomer : CommonForm.frmFuzzyPicker
    {
        public frmFuzzyCustomer()
            : base("选择客户", content => new bllCustomer().FuzzySearch(content),
                   new string[] { dt_Customer.CustomerCode, dt_Customer.CustomerName }, new string[] { "客户编号", "客户名称" })
        {
        }

        /// <summary>
        /// 按编辑框的内容查找，选中的客户（一行的表）交给回调，取消时为null
        /// </summary>
        public static void ExecuteTable(ButtonEdit editor, SearchCallBackTable callBack)
        {
            using (frmFuzzyCustomer form = new frmFuzzyCustomer())
            {
                // A null editor searches with an empty string; otherwise the editor value is
                // trimmed first.
                form.DoSearch(editor == null ? string.Empty : ConvertEx.ToString(editor.EditValue).Trim());
                DataTable result = form.PickTable();
                // The callback is optional, and it also receives a null result.
                if (callBack != null) callBack(result);
            }
        }
    }
}
