using System.Windows.Forms;
using DevExpress.XtraNavBar;
using DRAROVIO.Core;
using DRAROVIO.Models;
using DRAROVIO.Business;
using DRAROVIO.Common;

namespace DRAROVIO.Library.CommonClass
{
    /// <summary>
    /// 快捷命令类型
    /// </summary>
    public enum QuickCommandType
    {
        /// <summary>
        /// 打开功能窗体
        /// </summary>
        OpenForm,
        /// <summary>
        /// 添加记录
        /// </summary>
        Add,
        /// <summary>
        /// 查询记录
        /// </summary>
        Search,
        /// <summary>
        /// 其他类型
        /// </summary>
        Other
    }
}
