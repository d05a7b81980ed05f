/*
 * Holds the data behind one action node in the permission tree: its action value, the menu it
 * belongs to, its custom-name row when there is one, and the name shown before editing.
 */
using System.Data;

namespace DRAROVIO.Business.BLL_Permission
{
    /// <summary>
    /// 权限树中一个功能结点的数据：功能值和功能在菜单上的自定义名称
    /// </summary>
    public class ActionNodeTag
    {
        public ActionNodeTag(int actionValue)
        {
            ActionValue = actionValue;
        }

        public int ActionValue { get; set; }

        /// <summary>
        /// 所属菜单
        /// </summary>
        public string TagMenuName { get; set; }

        /// <summary>
        /// 功能名称记录（tb_MyFormTagName），没有自定义名称时为null
        /// </summary>
        public DataRow TagNameDataRow { get; set; }

        /// <summary>
        /// 修改前显示的名称
        /// </summary>
        public string TagNameOld { get; set; }
    }
}
