/*
 * Driver picker with three columns from dt_Drivers. One Execute searches by the given text and
 * passes the chosen row, or null, to the callback; the other shows a table the caller already has
 * and returns the chosen row.
 */
using System.Data;
using DRAROVIO.Business;
using DRAROVIO.Library.CommonClass;
using DRAROVIO.Models;

namespace DRAROVIO.BusinessCenter.CommonForm
{
    /// <summary>
    /// 选择驾驶员（编号、姓名、车牌或电话中含查找内容，bllDrivers.FuzzySearch）
    /// </summary>
    public class frmFuzzySearchCardNo : frmFuzzyPicker
    {
        public frmFuzzySearchCardNo()
            : base("选择驾驶员", content => new bllDrivers().FuzzySearch(content),
                   new string[] { dt_Drivers.CardNo, dt_Drivers.DriverName, dt_Drivers.Phone }, new string[] { "车牌号", "驾驶员", "电话" })
        {
        }

        /// <summary>
        /// 按查找内容查找，选中的驾驶员交给回调，取消时为null
        /// </summary>
        public static void Execute(string content, SearchCallBack callBack)
        {
            using (frmFuzzySearchCardNo form = new frmFuzzySearchCardNo())
            {
                form.DoSearch(content);
                DataRow result = form.Pick();
                if (callBack != null) callBack(result);
            }
        }

        /// <summary>
        /// 从已查到的驾驶员中选一个，取消时返回null
        /// </summary>
        public static DataRow Execute(DataTable drivers)
        {
            using (frmFuzzySearchCardNo form = new frmFuzzySearchCardNo())
            {
                // The search function is still attached here, so pressing Search replaces the
                // given drivers with the rows of a new bllDrivers search.
                form.ShowResult(drivers);
                return form.Pick();
            }
        }
    }
}
