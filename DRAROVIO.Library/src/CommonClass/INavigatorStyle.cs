using System.Windows.Forms;
using DevExpress.XtraNavBar;

namespace DRAROVIO.Library.CommonClass
{
    /// <summary>
    /// 对左侧导航栏的两种种视图样式的抽象定义
    /// 用由于创建左侧导航栏
    /// </summary>
    public interface INavigatorStyle
    {
        /// <summary>
        /// 创建导航栏
        /// </summary>
        /// <param name="mainMenu"></param>
        /// <param name="navBar"></param>
        void CreateNavigator(MenuStrip mainMenu, NavBarControl navBar);
    }

    /// <summary>
    /// Member order fixes the values, BarItem 0 and BarContainer 1, so any stored numeric value
    /// depends on this order.
    /// </summary>
    public enum NavigatorStyle
    {
        /// <summary>
        /// 标准导航栏
        /// </summary>
        BarItem,
        /// <summary>
        /// XP导航栏
        /// </summary>
        BarContainer
    }
}
