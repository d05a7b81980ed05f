/*
 * A dye picker on frmFuzzyPicker. The base class receives a title, a search through
 * bllDye.FuzzySearch, and the dye number and name fields with their captions. ExecuteTable
 * searches by the editor's text and passes the chosen table to the callback.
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
    /// 选择染料（染料编号或名称中含查找内容，bllDye.FuzzySearch）
    /// </summary>
    public class frmFuzzySearchDye : CommonForm.frmFuzzyPicker
    {
        public frmFuzzySearchDye()
            : base("选择染料", content => new bllDye().FuzzySearch(content),
                   new string[] { dt_Dye.DocNo, dt_Dye.DyeName }, new string[] { "染料编号", "染料名称" })
        {
        }

        /// <summary>
        /// 按编辑框的内容查找，选中的染料（一行的表）交给回调，取消时为null
        /// </summary>
        public static void ExecuteTable(ButtonEdit editor, SearchCallBackTable callBack)
        {
            using (frmFuzzySearchDye form = new frmFuzzySearchDye())
            {
                // A null editor means an empty search string; otherwise the editor value is
                // trimmed.
                form.DoSearch(editor == null ? string.Empty : ConvertEx.ToString(editor.EditValue).Trim());
                DataTable result = form.PickTable();
                // A missing callback is skipped, and a null result is still passed on.
                if (callBack != null) callBack(result);
            }
        }
    }
}
