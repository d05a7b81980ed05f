/*
 * Rebuilds a NavBarControl from a MenuStrip: it clears existing groups and items and passes each
 * enabled top-level menu to CreateNavBarButton, which does nothing here and is overridden by
 * subclasses. If no groups result, one empty group is added.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraNavBar;

namespace DRAROVIO.Library.CommonClass
{
    /// <summary>
    /// 功能列表显示样式
    /// </summary>
    public class NavigatorBase : INavigatorStyle
    {
        /// <summary>
        /// Kept for subclasses that need the manager while building buttons.
        /// </summary>
        protected ModuleManager _ModuleManager;

        public NavigatorBase(ModuleManager moduleManager)
        {
            _ModuleManager = moduleManager;
        }

        /// <summary>
        /// 创建功能列表到<paramref name="navBar"/>中
        /// </summary>
        /// <param name="mainMenu">模块主菜单</param>
        /// <param name="navBar">所要创建功能列表到的容器</param>
        public virtual void CreateNavigator(MenuStrip mainMenu, NavBarControl navBar)
        {
            try
            {
                navBar.BeginUpdate();
                navBar.Groups.Clear();
                navBar.Items.Clear();

                // Every top-level menu item must be a ToolStripMenuItem, because the loop casts
                // each one.
                foreach (ToolStripMenuItem menu in mainMenu.Items)
                {
                    if (menu == null || !menu.Enabled)
                        continue;
                    CreateNavBarButton(navBar, menu, menu.Text);
                }
                //如果没有任何可用菜单，创建一个空菜单。避免没有菜单时NavBarControl显示错误
                if (navBar.Groups.Count == 0)
                {
                    // This placeholder group has no Tag.
                    navBar.Groups.Add(new NavBarGroup(""));
                }
                navBar.EndUpdate();
            }
            catch (Exception ex)
            {
                Common.Msg.ShowException(ex);
            }
        }
        /// <summary>
        /// 创建功能列表按钮
        /// </summary>
        /// <param name="navBar">所要创建功能列表到的容器</param>
        /// <param name="moduleMenu">功能菜单</param>
        /// <param name="moduleDisplayName">模块功能名称</param>
        protected virtual void CreateNavBarButton(NavBarControl navBar, ToolStripMenuItem moduleMenu, string moduleDisplayName)
        {

        }
    }
}
