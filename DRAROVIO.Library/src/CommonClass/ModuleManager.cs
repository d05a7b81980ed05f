/*
 * Loads module assemblies listed either in a database table or by a DLL file-name pattern, keeps
 * the ones the current user's authorities allow, and attaches each module's main form to the MDI
 * host, a tab page and the module menu. LoadModules must run first, because FindModule,
 * FindFormType, FindModuleButtonByMenu and LoadCustomFunction only see modules it added, and
 * SetModuleSecurity only sees the module tab pages. CreateToolButtons copies a ToolStrip menu tree
 * into DevExpress bar items, and each bar item's click replays the click of the menu item it came
 * from. CreateNavBarButtons builds the navigation pane through a navigator object and routes
 * group-caption clicks to ActiveModule, which needs the nav bar stored by that call.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DevExpress.XtraNavBar;
using DevExpress.XtraBars;
using DRAROVIO.Core;
using DRAROVIO.Common;
using DevExpress.XtraTab;
using DRAROVIO.Interfaces;
using System.Data;
using DRAROVIO.Business;
using DRAROVIO.Models;

namespace DRAROVIO.Library.CommonClass
{
    /// <summary>
    /// 模块加载管理器 
    /// </summary>
    public class ModuleManager
    {
        /// <summary>
        /// Replaced with a new navigator on every CreateNavBarButtons call.
        /// </summary>
        NavigatorBase _CurrentNavigator = null;
        XtraTabControl _tabControlModules;
        NavBarControl _NavBarControl;
        Form _MDIMainForm;
        /// <summary>
        /// Main forms of modules that loaded and passed the access check, in load order; entries
        /// match _ModulesLoadSucceed one for one.
        /// </summary>
        List<Form> _ModuleMainForms;
        /// <summary>
        /// 获取加载模块功能主界面TabControl控件
        /// </summary>
        public XtraTabControl TabControlModules
        {
            get { return _tabControlModules; }
        }
        /// <summary>
        /// 获取成功加载模块对象集合
        /// </summary>
        public IList<IModuleBase> ModulesLoadSucceed
        {
            get { return _ModulesLoadSucceed; }
        }

        /// <summary>
        /// Each entry is the loaded module's main form used through IModuleBase, so the form and
        /// the module are the same object.
        /// </summary>
        IList<IModuleBase> _ModulesLoadSucceed = new List<IModuleBase>();
        public List<Form> ModuleMainForms
        {
            get { return _ModuleMainForms; }
        }

        /// <summary>
        /// Static, so every ModuleManager instance shares it and each LoadModules call overwrites
        /// it; it is null until then and also lists modules that failed to load or were denied.
        /// </summary>
        static IList<ModuleInfo> _Modules;
        /// <summary>
        /// 获取模块列表信息(包含未成功加载的模块)
        /// </summary>
        public static IList<ModuleInfo> GetAvailableModules()
        {
            return _Modules;
        }

        /// <summary>
        /// The nav bar is not known yet; _NavBarControl stays null until CreateNavBarButtons runs,
        /// so ActiveModule and FindNavBarGroup must not be called before that.
        /// </summary>
        public ModuleManager(Form mdiMainForm, XtraTabControl tabControlModules)
        {
            _tabControlModules = tabControlModules;
            _MDIMainForm = mdiMainForm;
            _ModuleMainForms = new List<Form>();
        }

        /// <summary>
        /// Returns the first loaded module whose assembly defines a type with this
        /// namespace-qualified name, searching in load order, or null if none does.
        /// </summary>
        public IModuleBase FindModule(string formFullName)
        {
            foreach (var m in _ModulesLoadSucceed)
            {
                if (m.GetType().Assembly.GetType(formFullName) != null)
                {
                    return m;
                }

            }
            return null;
        }

        /// <summary>
        /// 查找模块按钮
        /// </summary>
        /// <param name="menuName">模块下菜单名称</param>
        public System.Windows.Forms.Control FindModuleButtonByMenu(string menuName)
        {
            System.Windows.Forms.Control retValue = null;
            foreach (var m in _ModulesLoadSucceed)
            {
                retValue = m.GetModuleMainFormButtonByMenuName(menuName);
                if (retValue != null)
                {
                    return retValue;
                }
            }
            return null;
        }

        /// <summary>
        /// Same search as FindModule, but it returns the found Type instead of the module that owns
        /// it.
        /// </summary>
        public Type FindFormType(string formFullName)
        {
            Type retValue = null;
            foreach (var m in _ModulesLoadSucceed)
            {
                retValue = m.GetType().Assembly.GetType(formFullName);
                if (retValue != null)
                {
                    return retValue;
                }
            }
            return null;
        }

        /// <summary>
        /// 加载模块
        /// </summary>
        public void LoadModules(IMsg msg, MenuStrip moduleMenus)
        {
            try
            {
                // One loader is reused for every module; ModuleMainForm and ModuleAssembly
                // describe the module loaded most recently, so they are read inside the loop right
                // after LoadModule.
                ModuleLoadDevComponent _moduleLoader = new ModuleLoadDevComponent();
                // If the setting is neither Database nor Directory, _Modules keeps whatever the
                // previous call left, and if that is null the exception below is raised.
                if (SystemSettings.Current.ModuleLoadType == ModuleLoadType.Database)
                {
                    DataTable dtModuleFiles;
                    dtModuleFiles = CommonData.GetDataDict(sys_ModuleFileList.__TableName);
                    _Modules = _moduleLoader.GetModuleList(dtModuleFiles);
                }
                if (SystemSettings.Current.ModuleLoadType == ModuleLoadType.Directory)
                {
                    _Modules = _moduleLoader.GetModuleList("DRAROVIO*.DLL");
                }
                if (_Modules == null)
                    throw new CustomException("获取模块清单文件失败！");

                foreach (ModuleInfo m in _Modules)
                {
                    if (_moduleLoader.LoadModule(m))
                    {
                        // A denied module is cleared from the loader and skipped, so it gets no
                        // tab, menu or list entry.
                        var canAccess = _moduleLoader.CanAccessModule(SystemSecurity.SystemAuthentication.UserAuthorities);
                        if (!canAccess)
                        {
                            _moduleLoader.ClearAssemble();
                            continue;
                        }
                        // The single try around the loop means an exception from any module ends
                        // loading of all later modules; a module added to the lists here stays
                        // there even if LoadGUI or LoadMenu then throws.
                        _ModuleMainForms.Add(_moduleLoader.ModuleMainForm as Form);
                        _ModulesLoadSucceed.Add(_moduleLoader.ModuleMainForm);
                        msg.UpdateMessage("正在加载:" + _moduleLoader.GetCurrentModuleName(_moduleLoader.ModuleAssembly));
                        _moduleLoader.LoadGUI(_tabControlModules);
                        _moduleLoader.LoadMenu(moduleMenus);
                        (_moduleLoader.ModuleMainForm as Form).MdiParent = _MDIMainForm;
                    }
                    
                }
                GC.Collect();
            }
            catch (Exception ex)
            {
                // Errors are shown, not rethrown, so a caller learns of a failure only through
                // fewer loaded modules.
                Msg.ShowException(ex);
            }
        }

        /// <summary>
        /// 创建快捷按钮菜单
        /// </summary>
        public void CreateToolButtons(Bar menuBar, ToolStrip moduleMainMenu)
        {
            // Only used to mark the first inserted link as the start of a group; later links are
            // inserted after it.
            BarItemLink barItemLink = null;
            // Top-level menus go in at the front of the bar in their menu order, e.g. menus A and
            // B land at index 0 and 1, ahead of links the bar already had.
            int MenuIndex = 0;

            // The loop casts every top-level item to ToolStripMenuItem, so moduleMainMenu must
            // hold only menu items at that level.
            foreach (ToolStripMenuItem toolStrip in moduleMainMenu.Items)
            {
                if (!toolStrip.Enabled)
                    continue;

                BarSubItem barItem = new BarSubItem(menuBar.Manager, toolStrip.Text);
                barItem.PaintStyle = BarItemPaintStyle.CaptionGlyph;
                barItem.Glyph = toolStrip.Image;
                // The source menu item is kept in Tag so a click can be passed back to it.
                barItem.Tag = toolStrip;
                barItem.ItemClick += new ItemClickEventHandler(menuOwner_ItemClick);

                // The two branches differ only in setting BeginGroup on the first link.
                if (barItemLink == null)
                {
                    barItemLink = menuBar.ItemLinks.Insert(MenuIndex, barItem);
                    barItemLink.BeginGroup = true;
                    MenuIndex += 1;
                }
                else
                {
                    barItemLink = menuBar.ItemLinks.Insert(MenuIndex, barItem);
                    MenuIndex += 1;
                }

                foreach (ToolStripItem item in toolStrip.DropDownItems)
                {
                    if (item is ToolStripSeparator)
                        continue;
                    if (!item.Enabled)
                        continue;
                    // Items that have children become nested sub-menus built recursively, and leaf
                    // items become buttons.
                    if (item is ToolStripMenuItem && (item as ToolStripMenuItem).DropDownItems.Count > 0)
                    {
                        BarSubItem barSubItem = new BarSubItem(menuBar.Manager, item.Text);
                        barItem.ItemLinks.Add(barSubItem);
                        LoadBarSubItems(barSubItem, item as ToolStripMenuItem);
                    }
                    else
                    {
                        LoadBarButtonItem(barItem, item);
                    }
                }
            }
        }
        /// <summary>
        /// Tag holds the source ToolStripItem; PerformClick raises its Click event, so the bar item
        /// runs the same action as the menu item.
        /// </summary>
        void menuOwner_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (e.Item.Tag != null && e.Item.Tag is ToolStripItem)
            {
                (e.Item.Tag as ToolStripItem).PerformClick();
            }
        }
        /// <summary>
        /// 加载ToolStripMenuItem到BarSubItem中
        /// </summary>
        private void LoadBarButtonItem(BarSubItem owner, ToolStripItem item)
        {
            // Each leaf becomes a button that keeps its menu item in Tag and forwards clicks
            // through OnBarButtonItemClick.
            BarButtonItem barButton = new BarButtonItem();
            barButton.Caption = item.Text;
            barButton.Tag = item;
            barButton.ItemClick += new ItemClickEventHandler(OnBarButtonItemClick);
            owner.ItemLinks.Add(barButton);
        }
        /// <summary>
        /// 菜单按钮的点击事件
        /// </summary>
        private void OnBarButtonItemClick(object sender, ItemClickEventArgs e)
        {
            if (e.Item.Tag != null && e.Item.Tag is ToolStripItem)
            {
                (e.Item.Tag as ToolStripItem).PerformClick();
            }
        }

        /// <summary>
        /// 加载ToolStripMenuItem到BarSubItem中
        /// </summary>
        private void LoadBarSubItems(BarSubItem itemOwner, ToolStripMenuItem menuItem)
        {
            // Recursion depth follows the menu nesting; at each level separators and disabled
            // items are skipped, so a disabled parent drops its whole subtree.
            foreach (ToolStripItem item in menuItem.DropDownItems)
            {
                if (item is ToolStripSeparator)
                    continue;
                if (!item.Enabled)
                    continue;
                if (item is ToolStripMenuItem && (item as ToolStripMenuItem).DropDownItems.Count > 0)
                {
                    BarSubItem barSubItem = new BarSubItem(itemOwner.Manager, item.Text);
                    itemOwner.ItemLinks.Add(barSubItem);
                    LoadBarSubItems(barSubItem, item as ToolStripMenuItem);
                }
                else
                {
                    LoadBarButtonItem(itemOwner, item);
                }
            }

        }
        /// <summary>
        /// 创建功能菜单按钮到<paramref name="navBarControl"/>中
        /// </summary>
        /// <param name="navBarControl">所要创建到的容器</param>
        /// <param name="mainMenu">功能菜单</param>
        public void CreateNavBarButtons(NavBarControl navBarControl, MenuStrip mainMenu, NavigatorStyle style)
        {
            // Kept for ActiveModule and FindNavBarGroup, which use it later.
            _NavBarControl = navBarControl;
            //使用管理器，创建功能列表
            if (style == NavigatorStyle.BarItem)
            {
                // The BarItem style gets the list navigator; every other style gets the tree view.
                _CurrentNavigator = new NavigatorBarList(this);
            }
            else
            {
                _CurrentNavigator = new NavigatorTreeView(this);
            }
            navBarControl.BeginUpdate();
            _CurrentNavigator.CreateNavigator(mainMenu, navBarControl);
            navBarControl.EndUpdate();
            // 没有点击过模块的分组时，最先显示的模块就是当前模块
            if (ActiveModuleName == null && navBarControl.ActiveGroup != null && navBarControl.ActiveGroup.Tag is ToolStripItem)
            {
                ActiveModuleName = navBarControl.ActiveGroup.Caption;
                ActiveModuleMainMenu = ((ToolStripItem)navBarControl.ActiveGroup.Tag).Name;
            }

            //注册功能菜单按钮的Click事件
            _NavBarControl.MouseClick -= OnNavBar_MouseClick;
            // Paired with the removal just above it, so repeated calls leave exactly one handler
            // attached.
            _NavBarControl.MouseClick += OnNavBar_MouseClick;
        }

        protected void OnNavBar_MouseClick(object sender, MouseEventArgs e)
        {
            NavBarControl navBar = sender as NavBarControl;
            NavBarHitInfo info = navBar.CalcHitInfo(e.Location);

            // Only a left click on a group caption switches modules; clicks on items inside a
            // group are not handled here.
            if (info.InGroup && info.InGroupCaption && e.Button == MouseButtons.Left)
            {
                try
                {
                    navBar.ActiveGroup = info.Group;
                    // A group whose Tag is null or not a ToolStripItem makes this step throw, and
                    // the catch shows the error instead of leaving the handler.
                    ToolStripItem toolStrip = (ToolStripItem)info.Group.Tag;
                    ActiveModule(navBar.ActiveGroup.Caption, toolStrip.Name);
                }
                catch (Exception ex)
                {
                    Msg.ShowException(ex);
                }
            }
        }

        public string ActiveModuleName
        {
            get;
            set;
        }

        public string ActiveModuleMainMenu
        {
            get;
            set;
        }

        /// <summary>
        /// _MDIMainForm must implement IMdiForm; the host is told first, then the current module is
        /// recorded, then the nav bar group is synced.
        /// </summary>
        public void ActiveModule(string moduleDisplayName, string moduleMainMenu)
        {
            (_MDIMainForm as IMdiForm).ActiveModule(moduleDisplayName, moduleMainMenu);
            ActiveModuleName = moduleDisplayName;
            ActiveModuleMainMenu = moduleMainMenu;

            NavBarGroup group = FindNavBarGroup(moduleDisplayName);
            // Switches groups only when a group with that caption exists and is not already
            // active; ActiveGroup is expected to be non-null here.
            if (group != null && group.Caption != _NavBarControl.ActiveGroup.Caption)
                _NavBarControl.ActiveGroup = group;
        }

        /// <summary>
        /// Linear search by exact caption; with duplicate captions the first group wins, and null
        /// is returned when none matches.
        /// </summary>
        public NavBarGroup FindNavBarGroup(string caption)
        {
            foreach (NavBarGroup group in _NavBarControl.Groups)
            {
                if (group.Caption == caption)
                    return group;
            }
            return null;
        }
        /// <summary>
        /// 调整模块权限
        /// </summary>
        /// <param name="menuStrip">编辑状态菜单</param>
        public void SetModuleSecurity(MenuStrip menuStrip)
        {
            try
            {
                foreach (XtraTabPage tabPage in _tabControlModules.TabPages)
                {
                    // Tab pages whose Tag is null are skipped; any other Tag must be a Form that
                    // also implements IModuleBase.
                    Form mdiChild = (Form)tabPage.Tag;
                    if (mdiChild != null)
                    {
                        (mdiChild as IModuleBase).SetSecurity(menuStrip);
                    }
                }
            }
            catch (Exception ex)
            {
                Msg.ShowException(ex);
            }
        }
        /// <summary>
        /// 调用各模块中自定义的功能
        /// </summary>
        public void LoadCustomFunction()
        {
            // There is no try here, so an exception from one module stops the later ones and
            // reaches the caller.
            foreach (var m in _ModulesLoadSucceed)
                m.LoadCustomFunction();
        }
    }

}
