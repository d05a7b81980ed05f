/*
 * The main MDI shell window. InitUserInterface runs first, driven by a splash screen: it registers
 * the ribbon toolbar, opens the module container child, loads modules into a hidden MenuStrip,
 * applies menu authority, and then builds the toolbar and navigation buttons from that same menu.
 * The Load handler then syncs the connection-type items, starts polling unread messages and reads
 * the broadcast text. Later requests to open a form go either through the matching menu item or
 * through ModuleManager. Other handlers close MDI tab pages, switch ribbon pages, log out and
 * exit. _ModuleManager is assigned only in InitUserInterface, so that method must run before Load
 * and before any handler that uses it.
 */
using DevExpress.XtraBars;
using DevExpress.XtraBars.Docking;
using DevExpress.XtraNavBar;
using DRAROVIO.Business;
using DRAROVIO.Interfaces;
using DRAROVIO.Library.CommonClass;
using DRAROVIO.Library.CommonForms;
using DRAROVIO.Library.Properties;
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace DRAROVIO.Library.Entry
{
    /// <summary>
    /// 主窗体
    /// </summary>
    public partial class frmMain : frmBase, DRAROVIO.Core.IMdiForm
    {
        /// <summary>
        /// Backing field for MdiToolbar. InitUserInterface sets it to a ribbon register before
        /// RegisterMdiButtons dereferences it.
        /// </summary>
        DRAROVIO.Core.IToolbarRegister _MdiToolbar = null;
        /// <summary>
        /// Null until InitUserInterface creates it. Load, the open-form methods, the button lookups
        /// and the navigation-style menus all dereference it.
        /// </summary>
        ModuleManager _ModuleManager;
        /// <summary>
        /// The module container child opened in InitUserInterface. Its xtraTabControl1 holds the
        /// module tab pages that ActiveModule searches and that ModuleManager is built on.
        /// </summary>
        frmModuleContainer _ModuleContainer = null;

        /// <summary>
        /// Created in the constructor so it already exists when Load calls timerMessage_Tick
        /// directly. It fetches the current account's unread messages.
        /// </summary>
        DRAROVIO.Business.bllMessageCenter _MessageCenter = null;

        /// <summary>
        /// Captured from btnMessagePrompt in SetMainFormEnviroment. The message code restores this
        /// colour whenever the red blinking stops.
        /// </summary>
        System.Drawing.Color _DefaultFontColor;
        /// <summary>
        /// When set, FormClosing closes without asking the user to confirm.
        /// </summary>
        public static bool IsClosing = false;

        /// <summary>
        /// 构造函数
        /// </summary>
        public frmMain()
        {
            InitializeComponent();

            // Created here, before Load runs, because Load's first timerMessage_Tick call uses it.
            _MessageCenter = new bllMessageCenter();
        }

        /// <summary>
        /// Returns the MenuStrip that LoadModules fills. It is never added to this form's Controls,
        /// so it works as a menu model. OpenModuleForm searches it by item name and clicks the
        /// matches.
        /// </summary>
        public MenuStrip MainMenu
        {
            get { return this._ModuleMenus; }
        }

        #region 辅助方法

        /// <summary>
        /// Initialized with the form so that it exists when InitUserInterface passes it to
        /// LoadModules.
        /// </summary>
        MenuStrip _ModuleMenus = new MenuStrip();
        private void frmMain_Load(object sender, EventArgs e)
        {
            // A null bar item forces the captions and check marks to match the current
            // BridgeFactory.BridgeType. The type itself does not change, so no success message
            // appears.
            SetBridgeType(BridgeFactory.BridgeType, null);

            // Called once by hand so the unread count shows at startup. The interval is then 5 *
            // 60 * 1000 = 300000 ms, which is five minutes.
            timerMessage_Tick(timerMessage, new EventArgs());
            timerMessage.Interval = 5 * 60 * 1000;
            timerMessage.Start();

            //读取系统广播消息
            ReadSystemMessage();

            // Relies on _ModuleManager having been created by InitUserInterface.
            _ModuleManager.LoadCustomFunction();
        }
        
        /// <summary>
        /// Confirmation is skipped when IsClosing is set. On confirmation, both timers are stopped
        /// so that no tick queries messages during shutdown, and then the thread and the
        /// application are told to exit. A refusal sets Cancel and keeps the window open.
        /// btnExit_ItemClick also ends up here through Close.
        /// </summary>
        private void frmMain_FormClosing(object sender, FormClosingEventArgs e)
        {
            bool closeSystem = false;
            if (IsClosing)
            {
                closeSystem = true;
            }
            else
            {
                closeSystem = Common.Msg.AskQuestion("您确定要退出ERP系统吗?");
            }

            if (closeSystem)
            {
                timerTick.Stop();
                timerMessage.Stop();

                Application.ExitThread();
                Application.Exit();
            }
            else
            {
                e.Cancel = true;
            }
        }

        /// <summary>
        /// Ends the application message loops once the main window has actually closed.
        /// </summary>
        private void frmMain_FormClosed(object sender, FormClosedEventArgs e)
        {
           Application.Exit();
        }

        #endregion

        #region 读取系统广播消息

        /// <summary>
        /// Uses a new bllMessageCenter rather than _MessageCenter. The designer caption is kept
        /// when the broadcast text is null or empty.
        /// </summary>
        private void ReadSystemMessage()
        {
            string broadcast = new bllMessageCenter().GetBroadcastMessage();
            this.lbSystemMSG.Caption = string.IsNullOrEmpty(broadcast) ? this.lbSystemMSG.Caption : broadcast;
        }

        #endregion

        #region IMdiForm 成员
        /// <summary>
        /// 初始化界面显示（参考“开发框架操作指引”中关于启动画面显示的介绍）
        /// </summary>
        /// <param name="splash"></param>
        public void InitUserInterface(IMsg splash)
        {
            // All steps share one try. An exception at any step is logged and shown, and every
            // later step, including the final ResumeLayout, is skipped.
            try
            {
                this.SuspendLayout();

                splash.UpdateMessage("正在初始化主窗体...");
                // Must come before the message timers run, because it captures _DefaultFontColor,
                // which they restore.
                this.SetMainFormEnviroment();

                #region 初始化ToolstripRegister、导航窗体容器
                splash.UpdateMessage("正在初始化用户界面MdiToolbar...");
                // The register wraps the ribbon and its ToolBar page. RegisterMdiButtons uses it
                // on the next line, so this assignment has to come first.
                this.MdiToolbar = new DevRibbonRegister(this, this.ribbon, this.ribbon_PageToolBar, null);
                this.RegisterMdiButtons();
                Common.LogUserOperate.Write("初始化MdiToolbar OK.");

                splash.UpdateMessage("正在初始化模块容器ModuleContainerForm...");
                // Opened before ModuleManager is constructed, because the manager is built on this
                // container's tab control.
                this._ModuleContainer = (frmModuleContainer)MdiTools.OpenChildForm(this, typeof(frmModuleContainer), (ToolStripMenuItem)null);
                this._ModuleContainer.InitButtons();
                Common.LogUserOperate.Write("初始化ModuleContainerForm OK.");
                #endregion

                #region 模块加载
                splash.UpdateMessage("正在加载模块...");
                //模块管理器
                this._ModuleManager = new ModuleManager(this, this._ModuleContainer.xtraTabControl1);
                // Fills _ModuleMenus. SetMenuAuthority and SetModuleSecurity then act on that menu
                // before CreateToolButtons and CreateNavBarButtons read it, so this order decides
                // which buttons get built.
                this._ModuleManager.LoadModules(splash, this._ModuleMenus);

                Common.LogUserOperate.Write("正在加载模块 OK.");
                #endregion

                splash.UpdateMessage("正在初始化用户权限...");
                DRAROVIO.Core.SystemSecurity.SystemAuthentication.SetMenuAuthority(this._ModuleMenus);
                this._ModuleManager.SetModuleSecurity(_ModuleMenus);
                Common.LogUserOperate.Write("初始化用户权限 OK.");

                splash.UpdateMessage("正在加载工具栏(Toolbar)...");
                this._ModuleManager.CreateToolButtons(this.barMainMenu, this._ModuleMenus);
                Common.LogUserOperate.Write("加载工具栏Toolbar OK.");

                splash.UpdateMessage("正在加载导航面板(Navigator Panel)...");
                // Starts in BarContainer style, the same style the tree-style menu item rebuilds
                // with.
                this._ModuleManager.CreateNavBarButtons(navBarControl1, _ModuleMenus, NavigatorStyle.BarContainer);
                Common.LogUserOperate.Write("Navigator Panel OK.");

                #region 结束加载
                // This block only updates the splash text.
                splash.UpdateMessage("设置主窗体语言...");

                splash.UpdateMessage("加载完毕.");
                #endregion

                DRAROVIO.Common.LogUserOperate.Write("设置主窗体语言 OK.");
                DRAROVIO.Common.LogUserOperate.WriteOpenFormLog(this, "成功运行主窗体", string.Empty);

                base.ResumeLayout();
            }
            catch (Exception Ex)
            {
                Common.LogUserOperate.Write(Ex);
                Common.Msg.ShowException(Ex);
            }
        }

        /// <summary>
        /// Fills the skin gallery and the skin list, replays the saved page-header preference, and
        /// fills the status bar captions from the logged-in user. It enables logout according to
        /// the authentication support, and reparents the quick-search panel onto the ribbon.
        /// </summary>
        private void SetMainFormEnviroment()
        {
            DevExpress.XtraBars.Helpers.SkinHelper.InitSkinGallery(this.ribbonGallary, true);
            DRAROVIO.Library.CommonClass.SkinTools.LoadSkinList(ribbon_btnSetSkin);

            this._DefaultFontColor = this.btnMessagePrompt.Appearance.ForeColor;

            // PerformClick runs the show or hide handler, so the startup state and user clicks
            // share one path. That handler also saves UserConfig again.
            if (DRAROVIO.Business.UserConfig.Current.ShowRibbonPageHeader)
            {
                btnShowTabPageHeader.PerformClick();
            }
            else
            {
                btnHideTabPageHeader.PerformClick();
            }
            
            // The end year comes from the clock at startup.
            lblCopyRights.Caption = string.Format("Copyrights 2006-{0} 星河软件版权所有",DateTime.Now.Year);
            barDataSet.Caption = DRAROVIO.Core.Loginer.CurrentUser.DBID;
            btnLogOut.Enabled = DRAROVIO.Core.SystemSecurity.SystemAuthentication.Current.SupportLogout;
            btnLoginInfo.Caption = "(" + DRAROVIO.Core.Loginer.CurrentUser.AccountName + ")";

            // Once parented to the ribbon, the panel is positioned vertically by
            // ribbon_SizeChanged.
            pnlQuickSearch.Parent = this.ribbon;
        }

        /// <summary>
        /// Toolbar设置
        /// </summary>
        public DRAROVIO.Core.IToolbarRegister MdiToolbar
        {
            get
            {
                return _MdiToolbar;
            }
            set
            {
                _MdiToolbar = value;
            }
        }

        /// <summary>
        /// Each get returns a new array holding a new ObserverCloseAllChild bound to this form.
        /// </summary>
        public DRAROVIO.Core.IObserver[] MdiObservers
        {
            get
            {
                DRAROVIO.Core.IObserver closeAllChild = new ObserverCloseAllChild(this);
                return new DRAROVIO.Core.IObserver[] { closeAllChild };
            }
        }

        /// <summary>
        /// Passes the list from MdiButtons, which is a new empty ArrayList each time.
        /// </summary>
        public void RegisterMdiButtons()
        {
            MdiToolbar.RegisteButton(this.MdiButtons);
        }

        public System.Collections.IList MdiButtons
        {
            get
            {
                return new System.Collections.ArrayList();
            }
        }

        #endregion
        #region IMdiForm 成员
        /// <summary>
        /// 主窗体菜单的激活方法
        /// </summary>
        /// <param name="moduleDisplayName"></param>
        /// <param name="moduleMainMenu"></param>
        public void ActiveModule(string moduleDisplayName, string moduleMainMenu)
        {
            // Sets the container caption and brings it forward. It then selects the first tab page
            // whose AccessibleDescription contains moduleMainMenu anywhere. For example, "menuA"
            // matches a page described "menuAB" if that page comes first. If nothing matches, the
            // selection is left unchanged.
            this._ModuleContainer.Text = moduleDisplayName;
            this._ModuleContainer.Activate();
            foreach (DevExpress.XtraTab.XtraTabPage itemPage in this._ModuleContainer.xtraTabControl1.TabPages)
            {
                if (itemPage.AccessibleDescription.IndexOf(moduleMainMenu) >= 0)
                {
                    this._ModuleContainer.xtraTabControl1.SelectedTabPage = itemPage;
                    break;
                }
            }
        }
        #endregion

        #region IMdiForm 成员

        public void DoHelp(DRAROVIO.Core.IButtonInfo sender)
        {
            // Ignores sender and always opens the same guide file through HelpDoc.
            DRAROVIO.Common.HelpDoc.HelpAllFile("《开发框架使用入门指南》.pdf");
        }
        #endregion

        private void btnAbout_ItemClick(object sender, ItemClickEventArgs e)
        {
            frmAbout frmAbout = new frmAbout();
            frmAbout.ShowDialog();
        }

        /// <summary>
        /// Order of checks: user confirmation, then Application.AllowQuit, then unsaved data in any
        /// open form. Only after all three pass does logout clear the cache and show the login
        /// again.
        /// </summary>
        private void btnLogout_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (!DRAROVIO.Common.Msg.AskQuestion("真的要登出吗?"))
            {
                return;
            }
             
            // Returns without any message when Application.AllowQuit is false.
            if(!Application.AllowQuit)
            {
                return;
            }

            try
            {
                if (this.AnyDataChanged())
                {
                    DRAROVIO.Common.Msg.Warning("系统检测到有数据窗体没有保存，不能登出!");
                    return;
                }

                DRAROVIO.Core.SystemSecurity.SystemAuthentication.Current.Logout();
                DRAROVIO.Core.DataCacheMgr.Instance.ClearCache();

                //验证用户登录
                this.Hide();
               
                Form oldMainForm = this;
                // Cleared before login so the check after frmLogin.Login can tell whether a new
                // main form was registered. Only then is this instance disposed and the new one
                // shown.
                MdiTools.MainForm = null;
                if (frmLogin.Login() && MdiTools.MainForm != null)
                {
                    //释放旧窗体
                    oldMainForm.Dispose();
                    oldMainForm = null;

                    MdiTools.MainForm.Show();
                }

                // Requests a full collection after the old main form may have been disposed.
                System.GC.Collect();
            }
            catch (Exception Ex)
            {
                DRAROVIO.Common.LogUserOperate.Write(Ex);
                DRAROVIO.Common.Msg.ShowException(Ex);
            }
        }

        /// <summary>
        /// 判断是否有数据没有保存
        /// </summary>
        /// <returns></returns>
        private bool AnyDataChanged()
        {
            // Scans every open form in the application and stops at the first IDataOperatable
            // whose DataChanged is true. With no such forms the result is false.
            bool anyChanged = false;
            foreach (Form subForm in Application.OpenForms)
            {
                if (subForm is DRAROVIO.Core.IDataOperatable && ((DRAROVIO.Core.IDataOperatable)subForm).DataChanged)
                {
                    anyChanged = true;
                    break;
                }
            }

            return anyChanged;
        }

        /// <summary>
        /// 自定义菜单BarCreate
        /// </summary>
        private void RemoveCreatedItem()
        {
            // Custom menu items are recognised by a non-null Tag, while toolbar items have a null
            // Tag. Links are collected first because removing from ItemLinks while enumerating it
            // would break the loop. Each item is removed from both barManager1 and the bar.
            // EndUpdate sits in finally so the bar is never left in update mode.
            try
            {
                barMainMenu.BeginUpdate();

                List<BarItemLink> itemsToRemove = new List<BarItemLink>();
                foreach (BarItemLink link in barMainMenu.ItemLinks)
                {
                    if (link.Item.Tag != null)//自定义菜单的Tag = Guid, 工具栏的Tag = null
                    {
                        itemsToRemove.Add(link);
                    }
                }

                foreach (BarItemLink link in itemsToRemove)
                {
                    barManager1.Items.Remove(link.Item);
                    barMainMenu.ItemLinks.Remove(link);
                }
            }
            finally
            {
                barMainMenu.EndUpdate();
            }
        }

        /// <summary>
        /// Clears the shared data cache. Forms that are already open keep what they loaded, which
        /// is why the user is told to reopen them.
        /// </summary>
        private void btnRefreshCache_ItemClick(object sender, ItemClickEventArgs e)
        {
            DRAROVIO.Core.DataCacheMgr.Instance.ClearCache();
            DRAROVIO.Common.Msg.ShowInformation("更新缓存数据成功! 请重新打开窗体启动显示效果.");
        }

        private void btnCompany_ItemClick(object sender, ItemClickEventArgs e)
        {
            // A non-null param skips the menu-click shortcut in OpenModuleForm, so the module's
            // OpenForm receives the parameter.
            OpenModuleForm("DRAROVIO.SystemModule.frmCompanyInfo", "menuCompanyInfo", "打开模块的窗体同时传入参数！");
        }

        #region Drag下标签页的事件处理
        /// <summary>
        /// Records the index of the selected page, then closes its form unless it is the module
        /// container. Afterwards it selects whichever page now sits at that index. Example: with 4
        /// pages, closing index 1 leaves 3 pages; 3 - 1 &gt;= 1, so the new page 1 is selected.
        /// Closing index 3 leaves 3 pages; 2 &gt;= 3 is false, so the selection is not changed.
        /// </summary>
        private void menuCloseThis_Click(object sender, EventArgs e)
        {
            //关闭当前窗体
            int curIndex = this.xtraTabbedMdiManager1.Pages.IndexOf(this.xtraTabbedMdiManager1.SelectedPage);
            Form frm = this.xtraTabbedMdiManager1.SelectedPage.MdiChild;
            if (!(frm is frmModuleContainer))//除模块容器窗体
            {
                frm.Close();
                //激活相邻窗体
                if (this.xtraTabbedMdiManager1.Pages.Count - 1 >= curIndex)
                {
                    this.xtraTabbedMdiManager1.SelectedPage = this.xtraTabbedMdiManager1.Pages[curIndex];
                }
            }
        }

        private void menuCloseAll_Click(object sender, EventArgs e)
        {
            //除当前窗体之外的窗体全部close
            Form current = this.xtraTabbedMdiManager1.SelectedPage.MdiChild;
            // Forms are copied into a separate list first, because closing a form removes its page
            // from Pages while the loop is running.
            System.Collections.IList lstForm = new System.Collections.ArrayList();
            foreach (DevExpress.XtraTabbedMdi.XtraMdiTabPage tabForm in this.xtraTabbedMdiManager1.Pages)
            {
                lstForm.Add(tabForm.MdiChild);
            }
            foreach (Form frm in lstForm)
            {
                // Keeps the current form, the module container and any IModuleBase form open.
                if (current != frm &&
                    !(frm is frmModuleContainer) &&
                    !(frm is DRAROVIO.Core.IModuleBase))
                {
                    frm.Close();
                }
            }
        }

        //右键菜单
        private void xtraTabbedMdiManager1_MouseUp(object sender, MouseEventArgs e)
        {
            if (e.Button != System.Windows.Forms.MouseButtons.Right)
            {
                return;
            }

            // Disables the close-this item for the module container, mirroring the check in
            // menuCloseThis_Click.
            menuCloseThis.Enabled = !(this.xtraTabbedMdiManager1.SelectedPage.MdiChild is frmModuleContainer);

            // The menu appears only when the click hits a valid page and a child form exists. The
            // click point is converted to screen coordinates through the selected child.
            DevExpress.XtraTab.ViewInfo.BaseTabHitInfo hitInfo = this.xtraTabbedMdiManager1.CalcHitInfo(e.Location);
            if (hitInfo.IsValid && hitInfo.Page != null && this.xtraTabbedMdiManager1.SelectedPage.MdiChild != null)
            {
                System.Drawing.Point pt = this.xtraTabbedMdiManager1.SelectedPage.MdiChild.PointToScreen(e.Location);
                menuStripCloseForm.Show(pt);                
            }
        }

        #endregion
        #region 全局方法
        /// <summary>
        /// Call this method in menu item
        /// </summary>
        /// <param name="formFullName">复杂窗体类，指定命名空间</param>
        /// <param name="associatedMenuName">窗体关联菜单的Name</param>
        /// <param name="param">传入窗口参数</param>
        /// <returns></returns>
        public System.Windows.Forms.Form OpenModuleForm(string formFullName, string associatedMenuName, object param)
        {
            // An empty name throws. When a menu name is given and param is null, the first
            // matching menu item anywhere in MainMenu is clicked and null is returned, so the menu
            // handler opens the form. Otherwise the owning module opens and activates the form. If
            // no module is found, a warning is shown and null is returned.
            if (string.IsNullOrEmpty(formFullName))
            {
                throw (new Exception("必须指定窗体的命名空间！参数：formFullName"));
            }
            //窗体入口程序
            DRAROVIO.Core.IModuleBase module;

            if (!string.IsNullOrEmpty(associatedMenuName) && param == null)
            {
                // searchAllChildren is true, so nested submenu items are searched too.
                System.Windows.Forms.ToolStripItem[] menus = MainMenu.Items.Find(associatedMenuName, true);
                if (menus.Length > 0)
                {
                    menus[0].PerformClick();
                    return null;
                }
            }
            module = _ModuleManager.FindModule(formFullName);
            if (module != null)
            {
                Form frm = module.OpenForm(formFullName, associatedMenuName, param);
                if (frm != null)
                {
                    frm.Activate();
                }
                return frm;
            }
            DRAROVIO.Common.Msg.Warning("指定窗体所在模块没有加载或无访问权限，打开模块的窗体失败！");
            return null;
        }

        /// <summary>
        /// Expects a QuickCommand. The form type comes from its FormNamespace, and a type that no
        /// loaded module provides throws.
        /// </summary>
        public Form OpenModuleForm(object quickCommand)
        {
            QuickCommand command = quickCommand as QuickCommand;
            Form frm = null;

            //命令搜索到的窗口所在模块没有加载
            System.Type fType = this._ModuleManager.FindFormType(command.FormNamespace);
            if (fType == null)
            {
                throw (new Exception("指定窗体所在模块没有加载或无访问权限，打开模块的窗体失败！"));
            }

            // CommandType is compared with the enum name "Add". For Add, OpenChildForm is called
            // with false and then DoAdd(null) runs if the form supports data operations. Every
            // other command type passes true.
            if (command.CommandType == QuickCommandType.Add.ToString())
            {
                frm = MdiTools.OpenChildForm((MdiTools.MainForm as DRAROVIO.Core.IMdiForm), fType, command.MenuName, false);
                if (frm is DRAROVIO.Core.IDataOperatable)
                {
                    (frm as DRAROVIO.Core.IDataOperatable).DoAdd(null);
                }
            }
            else
            {
                frm = MdiTools.OpenChildForm((MdiTools.MainForm as DRAROVIO.Core.IMdiForm), fType, command.MenuName, true);
            }

            return frm;
        }

        #endregion

        #region 消息显示
        /// <summary>
        /// 显示消息窗体
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnMessagePrompt_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Queries the messages again on click. If there are any, frmPrompt shows them and
            // calls OnReadMessage back; if there are none, the caption is reset to zero.
            System.Data.DataTable dtMessage = this._MessageCenter.GetMessage(DRAROVIO.Core.Loginer.CurrentUser.Account);

            if (dtMessage.Rows.Count > 0)
            {
                frmPrompt.ShowMessage(dtMessage, new OnReadMessage(OnReadMessage));
            }
            else
            {
                ((DevExpress.XtraBars.BarItem)btnMessagePrompt).Caption = "您有(0)条未读消息";
            }
        }

        /// <summary>
        /// Called back by frmPrompt for each message. Only the last index ends the blinking.
        /// Example: with total 3, index 2 stops timerTick and restores the colour, while indexes 0
        /// and 1 do nothing.
        /// </summary>
        void OnReadMessage(int total, int index, System.Data.DataRow message)
        {
            if (index == total - 1)
            {
                this.btnMessagePrompt.Appearance.ForeColor = this._DefaultFontColor;
                this.timerTick.Stop();
                this.timerTick.Enabled = false;
            }
        }
        
        /// <summary>
        /// Rewrites "(0)" in the caption with the row count; for example, 4 rows gives "(4)". Any
        /// rows start the blinking timer; none restores the colour. An exception stops both timers,
        /// and only Load starts timerMessage again.
        /// </summary>
        private void timerMessage_Tick(object sender, EventArgs e)
        {
            try
            {
                System.Data.DataTable dtMessage = this._MessageCenter.GetMessage(DRAROVIO.Core.Loginer.CurrentUser.Account);
                ((DevExpress.XtraBars.BarItem)btnMessagePrompt).Caption = "您有(0)条未读消息".Replace("(0)", "(" + dtMessage.Rows.Count.ToString() + ")");

                if (dtMessage.Rows.Count > 0)
                {
                    timerTick.Start();
                }
                else
                {
                    this.btnMessagePrompt.Appearance.ForeColor = this._DefaultFontColor;
                    this.timerTick.Stop();
                }
            }
            catch (Exception ex)
            {
                this.timerMessage.Stop();
                this.timerMessage.Enabled = false;
                this.timerTick.Stop();
                DRAROVIO.Common.LogUserOperate.Write(ex);
            }
        }

        /// <summary>
        /// Runs every 500 ms, as set in the designer. It alternates between red and the default
        /// colour, which makes the prompt blink.
        /// </summary>
        private void timerTick_Tick(object sender, EventArgs e)
        {
            if (btnMessagePrompt.Appearance.ForeColor == System.Drawing.Color.Red)
            {
                this.btnMessagePrompt.Appearance.ForeColor = this._DefaultFontColor;
            }
            else
            {
                this.btnMessagePrompt.Appearance.ForeColor = System.Drawing.Color.Red;
            }
        }
        #endregion

        #region ICommand Members

        /// <summary>
        /// Returns null for an empty button name or when no loaded module owns formFullName.
        /// Otherwise it delegates to the module.
        /// </summary>
        public System.Windows.Forms.Control GetModuleMainFormButtonByBtnName(string formFullName, string BtnName)
        {
            if (string.IsNullOrEmpty(BtnName))
            {
                return null;
            }

            DRAROVIO.Core.IModuleBase module = this._ModuleManager.FindModule(formFullName);
            if (module != null)
            {
                return module.GetModuleMainFormButtonByBtnName(BtnName);
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// The lookup goes by menuName only, through FindModuleButtonByMenu.
        /// </summary>
        public System.Windows.Forms.Control GetModuleMainFormButtonByMenuName(string formFullName, string menuName)
        {
            if (string.IsNullOrEmpty(menuName))
            {
                return null;
            }

            return _ModuleManager.FindModuleButtonByMenu(menuName);
        }

        /// <summary>
        /// Returns the Name of the button found for the menu, or null when the name is empty or no
        /// button is found.
        /// </summary>
        public string GetModuleMainFormButtonNameByMenuName(string formFullName, string MenuName)
        {
            if (string.IsNullOrEmpty(MenuName))
            {
                return null;
            }

            System.Windows.Forms.Control button = this._ModuleManager.FindModuleButtonByMenu(MenuName);
            if (button == null)
            {
                return null;
            }
            return button.Name;
        }

        /// <summary>
        /// Warns the user when no loaded module owns the form.
        /// </summary>
        public void UpdateModuleButtonLocal(string formFullName)
        {
            DRAROVIO.Core.IModuleBase module = this._ModuleManager.FindModule(formFullName);
            if (module != null)
            {
                module.UpdateButtonLocation();
            }
            else
            {
                DRAROVIO.Common.Msg.Warning("窗体所在的模块没有正常加载或没有权限，无法打开窗体！");
            }
        }
        #endregion

        /// <summary>
        /// A linear scan of ribbon.Items that returns the first item with that Name. Items owned by
        /// barManager1 are not searched, and null means no match.
        /// </summary>
        public object GetToolBarButton(string buttonName)
        {
            foreach (DevExpress.XtraBars.BarItem button in ribbon.Items)
            {
                if (button.Name == buttonName)
                {
                    return button;
                }
            }
            return null;
        }

        #region Ribbon Bar事件

        private void ribbon_btnAbout_ItemClick(object sender, ItemClickEventArgs e)
        {
            frmAbout frmAbout = new frmAbout();
            frmAbout.ShowDialog();
        }

        /// <summary>
        /// Delegates to the active child when it implements IMdiChildForm; otherwise it opens the
        /// framework help. The designer starts this button disabled.
        /// </summary>
        private void ribbon_btnＨelp_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (this.ActiveMdiChild is DRAROVIO.Core.IMdiChildForm)
            {
                (this.ActiveMdiChild as DRAROVIO.Core.IMdiChildForm).DoHelp();
            }
            else
            {
                this.DoHelp(null);
            }
        }

        private void ribbon_btnCHT_ItemClick(object sender, ItemClickEventArgs e)
        {
        }

        private void ribbon_btnCHS_ItemClick(object sender, ItemClickEventArgs e)
        {
        }

        private void ribbon_btnENG_ItemClick(object sender, ItemClickEventArgs e)
        {
        }

        private void ribbon_btnShortCut_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (this.ActiveMdiChild is DRAROVIO.Core.IMdiChildForm)
            {
                (this.ActiveMdiChild as DRAROVIO.Core.IMdiChildForm).DoCreateShortCut();
            }
        }

        /// <summary>
        /// The gallery item's caption is used as the skin name.
        /// </summary>
        private void ribbonGallary_GalleryItemClick(object sender, DevExpress.XtraBars.Ribbon.GalleryItemClickEventArgs e)
        {
            SkinTools.SetSkin(e.Item.Caption);
        }

        /// <summary>
        /// This handler and the three below each check authority by a menu name and then call
        /// OpenModuleForm with a null param. That triggers the matching menu item when one exists.
        /// </summary>
        private void ribbon_btnRoleMgr_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (DRAROVIO.Core.SystemSecurity.SystemAuthentication.Authorized("menuItemRole"))
            {
                OpenModuleForm("DRAROVIO.SystemModule.frmRole", "menuItemRole", null);
            }
            else
            {
                DRAROVIO.Common.Msg.Warning("无使用权限!");
            }
        }

        private void ribbon_btnUserMgr_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (DRAROVIO.Core.SystemSecurity.SystemAuthentication.Authorized("menuItemUserMgr"))
            {
                OpenModuleForm("DRAROVIO.SystemModule.frmUser", "menuItemUserMgr", null);
            }
            else
            {
                DRAROVIO.Common.Msg.Warning("无使用权限!");
            }
        }

        private void ribbon_btnSystemOptions_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (DRAROVIO.Core.SystemSecurity.SystemAuthentication.Authorized("menuItemSetup"))
            {
                OpenModuleForm("DRAROVIO.SystemModule.frmSystemOptions", "menuItemSetup", null);
            }
            else
            {
                DRAROVIO.Common.Msg.Warning("无使用权限!");
            }
        }

        private void ribbon_btnSendMsg_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (DRAROVIO.Core.SystemSecurity.SystemAuthentication.Authorized("menuSysMessage"))
            {
                OpenModuleForm("DRAROVIO.SystemModule.frmBroadcast", "menuSysMessage", null);
            }
            else
            {
                DRAROVIO.Common.Msg.Warning("无使用权限!");
            }
        }

        private void ribbon_MouseUp(object sender, MouseEventArgs e)
        {
            if (e.Button == System.Windows.Forms.MouseButtons.Right)
            {
                // e.Location is in the ribbon's own coordinates.
                this.popToolBar.ShowPopup(e.Location);
            }
        }

        private void btnSetNormal_ItemClick(object sender, ItemClickEventArgs e)
        {
            this.ribbon.SelectedPage = this.ribbon_PageToolBar;
        }

        private void btnSetOther_ItemClick(object sender, ItemClickEventArgs e)
        {
            this.ribbon.SelectedPage = this.ribbon_PageOther;
        }

        private void btnShowTabPageHeader_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Applies the mode, repaints the ribbon and its children, and saves the preference at
            // once. SetMainFormEnviroment also triggers this at startup.
            this.ribbon.ShowPageHeadersMode = DevExpress.XtraBars.Ribbon.ShowPageHeadersMode.Show;
            this.ribbon.Invalidate(true);
            DRAROVIO.Business.UserConfig.Current.ShowRibbonPageHeader = true;
            DRAROVIO.Business.UserConfig.Current.Save();
        }

        private void btnHideTabPageHeader_ItemClick(object sender, ItemClickEventArgs e)
        {
            this.ribbon.ShowPageHeadersMode = DevExpress.XtraBars.Ribbon.ShowPageHeadersMode.Hide;
            this.ribbon.Invalidate(true);
            DRAROVIO.Business.UserConfig.Current.ShowRibbonPageHeader = false;
            DRAROVIO.Business.UserConfig.Current.Save();
        }

        private void frmMain_SizeChanged(object sender, EventArgs e)
        {
            // The panel is shown only when the form is wider than 1024 pixels: a width of 1024
            // hides it and 1025 shows it.
            this.pnlQuickSearch.Visible = this.Width > 1024;
        }
        #endregion

        /// <summary>
        /// If the item reads checked after the click, a switch is attempted. If it reads unchecked,
        /// it is set back to checked, so clicking the active type cannot uncheck it.
        /// </summary>
        private void btnBridgeADO_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (this.btnBridgeADO.Checked)
            {
                this.SetBridgeType(DRAROVIO.Core.BridgeType.ADO, this.btnBridgeADO);
            }
            else
            {
                this.btnBridgeADO.Checked = !this.btnBridgeADO.Checked;
            }
        }

        private void btnBridgeWinSvc_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (this.btnBridgeWinSvc.Checked)
            {
                this.SetBridgeType(DRAROVIO.Core.BridgeType.WindowsService, this.btnBridgeWinSvc);
            }
            else
            {
                this.btnBridgeWinSvc.Checked = !this.btnBridgeWinSvc.Checked;
            }
        }

        /// <summary>
        /// Tries the new type and reverts it when InitializeBridge returns false. Captions are
        /// refreshed only when the switch succeeded or barItem is null. Example: the current type
        /// is ADO, WindowsService is chosen and the switch fails. The type goes back to ADO, the
        /// captions stay as they were, and the WindowsService item's Checked is flipped back.
        /// </summary>
        private void SetBridgeType(DRAROVIO.Core.BridgeType bridgeType, DevExpress.XtraBars.BarCheckItem barItem)
        {
            bool changed = false;
            DRAROVIO.Core.BridgeType oldBridge = BridgeFactory.BridgeType;
            if (BridgeFactory.BridgeType != bridgeType)
            {
                BridgeFactory.BridgeType = bridgeType;
                changed = BridgeFactory.InitializeBridge();
                if (!changed)
                {
                    BridgeFactory.BridgeType = oldBridge;
                }
            }

            if (changed || barItem == null)
            {
                this.btnBridgeType.Caption = BridgeFactory.BridgeType.ToString();
                this.btnBridgeADO.Checked = (DRAROVIO.Core.BridgeType.ADO == BridgeFactory.BridgeType);
                this.btnBridgeWinSvc.Checked = (DRAROVIO.Core.BridgeType.WindowsService == BridgeFactory.BridgeType);
            }

            if (oldBridge != BridgeFactory.BridgeType)
            {
                Common.Msg.ShowInformation("操作成功！");
            }
            else
            {
                if (barItem != null)
                {
                    barItem.Checked = !barItem.Checked;
                }
            }
        }

        private void btnLockUI_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Hands this form to frmLock to lock the interface.
            frmLock.ExecuteLock(this);
        }

        private void btnExit_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Close goes through the confirmation in frmMain_FormClosing.
            this.Close();
        }

        private void btnShowMainMenu_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Toggles the main menu bar and swaps the caption to name the opposite action.
            if(this.barMainMenu.Visible)
            {
                this.barMainMenu.Visible = false;
                this.btnShowMainMenu.Caption = "显示主菜单";
                                
            }
            else
            {
                this.barMainMenu.Visible = true;
                this.btnShowMainMenu.Caption = "隐藏主菜单";
            }
        }

        private void ribbon_SizeChanged(object sender, EventArgs e)
        {
            // Centres the panel vertically in the ribbon, with integer division, and adds 10 when
            // page headers are shown. Example: ribbon 99 and panel 81 give (99 - 81) / 2 = 9, or
            // 19 with headers.
            int y = (this.ribbon.ShowPageHeadersMode == DevExpress.XtraBars.Ribbon.ShowPageHeadersMode.Show) ? 10 : 0;
            this.pnlQuickSearch.Top = y + (this.ribbon.Height - this.pnlQuickSearch.Height) / 2;
        }

        private void txtCommand_KeyDown(object sender, KeyEventArgs e)
        {
            // Acts only on Enter with non-blank text. The designer already upper-cases the text,
            // the trimmed value goes to CommandHandler, and the box is cleared afterwards.
            if (e.KeyCode == Keys.Return && this.txtCommand.Text.Trim() != string.Empty)
            {
                e.Handled = true;
                CommandHandler.Execute(this, this.txtCommand.Text.Trim());

                this.txtCommand.Text = string.Empty;
            }
        }

        #region 导航窗体的事件
        /// <summary>
        /// Undocks the nav bar and sizes it by hand inside the scrollable control, so a tall list
        /// scrolls. The height is the group count times 70 plus 100; 5 groups give 450. The width
        /// is the panel width minus 25 when a vertical scrollbar shows, otherwise minus 5. The
        /// height is raised to at least ClientSize.Height - 60; a client height of 560 gives 500.
        /// </summary>
        private void dockPanel1_SizeChanged(object sender, EventArgs e)
        {
            this.navBarControl1.Dock = DockStyle.None;
            this.navBarControl1.Left = this.xtraScrollableControl1.DisplayRectangle.X;
            this.navBarControl1.Top = this.xtraScrollableControl1.DisplayRectangle.Y;
            //计算出每个Cell的Height
            this.navBarControl1.NavigationPaneGroupClientHeight = 100;
            //设置navBarControl的高度
            this.navBarControl1.Height = this.navBarControl1.Groups.Count * 70 + this.navBarControl1.NavigationPaneGroupClientHeight;
            this.navBarControl1.OptionsNavPane.ShowOverflowButton = false;
            this.navBarControl1.OptionsNavPane.ShowOverflowPanel = false;
            this.xtraScrollableControl1.HorizontalScroll.Visible = false;
            if (this.xtraScrollableControl1.VerticalScroll.Visible)
            {
                this.navBarControl1.Width = this.dockPanel1.Width - 25;
            }
            else
            {
                this.navBarControl1.Width = this.dockPanel1.Width - 5;
            }
            //重新刷新navbarcontrol的高度
            if (this.dockPanel1.ClientSize.Height - 60 > this.navBarControl1.Height)
            {
                this.navBarControl1.Height = this.dockPanel1.ClientSize.Height - 60;
            }
        }

        /// <summary>
        /// Saves the active module name and main menu before rebuilding in BarItem style, then
        /// reactivates them so the same module stays selected.
        /// </summary>
        private void menuNavStyleList_Click(object sender, EventArgs e)
        {
            string activeModule = this._ModuleManager.ActiveModuleName;
            string activeMainMenu = this._ModuleManager.ActiveModuleMainMenu;
            this._ModuleManager.CreateNavBarButtons(this.navBarControl1, this._ModuleMenus, NavigatorStyle.BarItem);
            this._ModuleManager.ActiveModule(activeModule, activeMainMenu);
        }

        /// <summary>
        /// The same as the list style, but rebuilds in BarContainer style.
        /// </summary>
        private void menuNavStyleTree_Click(object sender, EventArgs e)
        {
            string activeModule = this._ModuleManager.ActiveModuleName;
            string activeMainMenu = this._ModuleManager.ActiveModuleMainMenu;
            this._ModuleManager.CreateNavBarButtons(this.navBarControl1, this._ModuleMenus, NavigatorStyle.BarContainer);
            this._ModuleManager.ActiveModule(activeModule, activeMainMenu);
        }

        #endregion

        private void btnUserCustomParam_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Opens the per-user settings form as an MDI child.
            MdiTools.OpenChildForm(this, typeof(frmSystemSettingsByUser), true);
        }
    }
}
