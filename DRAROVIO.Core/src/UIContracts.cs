/*
 * These are the contracts shared by the main window, module forms and data views, plus a few small
 * helpers: menu item tags with names for permission bits, permission constants, a process-wide
 * cache clearer and the menu permission check. SystemAuthentication.UserAuthorities must be filled
 * after login before Authorized can return true. Until then, SetMenuAuthority disables every named
 * menu item. Caches hand their clear callbacks to DataCacheMgr, and ClearCache later runs all of
 * them together.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace DRAROVIO.Core
{
    /// <summary>
    /// 工具栏按钮的点击事件
    /// </summary>
    public delegate void OnButtonClick(IButtonInfo sender);

    /// <summary>
    /// 工具栏按钮
    /// </summary>
    public interface IButtonInfo
    {
        /// <summary>
        /// 工具栏中的按钮对象
        /// </summary>
        object Button { get; }

        /// <summary>
        /// 所在的组（ToolBarGroup的名称）
        /// </summary>
        string GroupName { get; }

        bool IsLargeButton { get; }

        /// <summary>
        /// 按钮名称（窗体按名称找按钮）
        /// </summary>
        string Name { get; }

        /// <summary>
        /// 按钮是否可用
        /// </summary>
        bool Enable { get; set; }
    }

    /// <summary>
    /// 主窗体的工具栏：登记按钮和创建按钮
    /// </summary>
    public interface IToolbarRegister
    {
        void RegisteButton(IList buttons);
        IButtonInfo CreateButton(string name, string caption, ToolBarGroup group, Bitmap image, Size size, bool beginGroup, bool isLargeButton, OnButtonClick clickEvent);
    }

    /// <summary>
    /// MDI主窗体
    /// </summary>
    public interface IMdiForm
    {
        /// <summary>
        /// 激活模块的主窗体
        /// </summary>
        void ActiveModule(string moduleName, string menuName);

        /// <summary>
        /// 按快捷命令打开窗体
        /// </summary>
        Form OpenModuleForm(object quickCommand);
    }

    /// <summary>
    /// MDI子窗体
    /// </summary>
    public interface IMdiChildForm
    {
        void DoHelp();
        void DoCreateShortCut();
    }

    /// <summary>
    /// 可编辑数据的窗体
    /// </summary>
    public interface IDataOperatable
    {
        bool DataChanged { get; }
        void DoAdd(IButtonInfo sender);
    }

    /// <summary>
    /// 窗体基类的公共功能
    /// </summary>
    public interface IFormBase
    {
        void SetSkin(string skinName);
    }

    /// <summary>
    /// 模块的主窗体
    /// </summary>
    public interface IModuleBase
    {
        Control GetModuleMainFormButtonByBtnName(string btnName);
        Control GetModuleMainFormButtonByMenuName(string menuName);
        void SetSecurity(object securityMenu);
        void LoadCustomFunction();
        Form OpenForm(string formName, string menuName, object param);
        void UpdateButtonLocation();
    }

    /// <summary>
    /// 主窗体的观察者（如关闭所有子窗体）
    /// </summary>
    public interface IObserver
    {
        void Notify();
    }

    /// <summary>
    /// 窗体中显示主表数据的视图（表格或树）
    /// </summary>
    public interface ISummaryView
    {
        int RowCount { get; }
        int FocusedRowHandle { get; set; }
        object DataSource { get; set; }
        object View { get; }
        DataRow GetDataRow(int rowHandle);
        void RefreshDataSource();
        void BindingDoubleClick(EventHandler eventHandler);
        void MoveFirst();
        void MoveNext();
        void MoveLast();
        bool IsValidRowHandle(int rowHandle);
        void RefreshRow(int rowHandle);
        void RemoveRow(int rowHandle);
    }

    /// <summary>
    /// 菜单项的附加数据：菜单类型、模块编号和权限值，各权限位可以有自定义的名称
    /// </summary>
    public class MenuItemTag
    {
        /// <summary>
        /// Custom names for single permission values, keyed by the value itself.
        /// </summary>
        private readonly Dictionary<int, string> _ActionNames = new Dictionary<int, string>();

        /// <summary>
        /// The menu type, module and authority are fixed at construction; only the action names can
        /// change afterwards.
        /// </summary>
        public MenuItemTag(MenuType menuType, int moduleID, int authority)
        {
            MenuType = menuType;
            ModuleID = moduleID;
            Authority = authority;
        }

        public MenuType MenuType { get; private set; }
        public int ModuleID { get; private set; }
        public int Authority { get; private set; }

        /// <summary>
        /// Uses the indexer, so setting the same value twice replaces the earlier name instead of
        /// throwing as Add would.
        /// </summary>
        public void SetActionName(int actionValue, string actionName)
        {
            _ActionNames[actionValue] = actionName;
        }
    }

    /// <summary>
    /// 菜单的权限值（MenuItemTag的权限位组合），与各模块主窗体菜单的权限相同
    /// </summary>
    public static class AuthorityCategory
    {
        /// <summary>
        /// 不指定权限：模块的主菜单
        /// </summary>
        public const int NONE = 0;

        /// <summary>
        /// 基础资料窗体的权限：新增、删除、修改、查询、打印、导出(1+2+4+8+32+64)
        /// </summary>
        public const int MASTER_ACTION = 111;

        /// <summary>
        /// 业务单据窗体的权限：基础资料的权限加审核(16)和附件(4096)
        /// </summary>
        public const int BUSINESS_ACTION_VALUE = 4223;
    }

    /// <summary>
    /// 数据缓存的管理：各缓存登记清除的方法，ClearCache（登出、刷新缓存）时一起清除
    /// </summary>
    public class DataCacheMgr
    {
        /// <summary>
        /// The shared instance, created when the class is first used.
        /// </summary>
        private static readonly DataCacheMgr _Instance = new DataCacheMgr();
        /// <summary>
        /// Clear callbacks in registration order; ClearCache runs them in that same order.
        /// </summary>
        private readonly List<Action> _Clearers = new List<Action>();

        public static DataCacheMgr Instance
        {
            get { return _Instance; }
        }

        /// <summary>
        /// Delegate equality compares target and method, so registering the same method of the same
        /// object twice keeps only one entry.
        /// </summary>
        public void Register(Action clear)
        {
            if (!_Clearers.Contains(clear)) _Clearers.Add(clear);
        }

        public void ClearCache()
        {
            // Iterates over a copy, so a callback that registers another clearer doesn't break the
            // loop; an exception from one callback stops the callbacks after it.
            foreach (Action clear in _Clearers.ToArray()) clear();
        }
    }

    /// <summary>
    /// 系统安全
    /// </summary>
    public static class SystemSecurity
    {
        /// <summary>
        /// 登录认证和当前用户的菜单权限
        /// </summary>
        public static class SystemAuthentication
        {
            /// <summary>
            /// 当前的登录认证方式
            /// </summary>
            public static ILoginAuthorization Current { get; set; }

            /// <summary>
            /// 当前用户可用的菜单（MenuName、ModuleID、Actions…，登录后由业务层取得）
            /// </summary>
            public static DataTable UserAuthorities { get; set; }

            /// <summary>
            /// 当前用户是否可用该菜单
            /// </summary>
            public static bool Authorized(string menuName)
            {
                // With no authority table (for example before login) or an empty name, the answer
                // is not authorized.
                if (UserAuthorities == null || string.IsNullOrEmpty(menuName)) return false;
                // Linear scan over the MenuName column, ignoring case: "MenuCustomer" matches a
                // row holding "menucustomer".
                foreach (DataRow row in UserAuthorities.Rows)
                    if (string.Equals(Convert.ToString(row["MenuName"]), menuName, StringComparison.OrdinalIgnoreCase)) return true;
                return false;
            }

            /// <summary>
            /// 按权限设置菜单：有名称的菜单项只有授权时可用
            /// </summary>
            public static void SetMenuAuthority(MenuStrip menu)
            {
                // Only top-level items are passed in here; the recursion reaches the drop-down
                // items.
                foreach (ToolStripItem item in menu.Items)
                    SetMenuAuthority(item);
            }

            private static void SetMenuAuthority(ToolStripItem item)
            {
                ToolStripMenuItem menuItem = item as ToolStripMenuItem;
                // Items that aren't ToolStripMenuItem, such as separators, are left unchanged
                // together with their children, and so are unnamed items.
                if (menuItem == null || string.IsNullOrEmpty(menuItem.Name)) return;
                // Children are still set by their own names, even when this parent is disabled.
                menuItem.Enabled = Authorized(menuItem.Name);
                foreach (ToolStripItem child in menuItem.DropDownItems)
                    SetMenuAuthority(child);
            }
        }
    }
}
