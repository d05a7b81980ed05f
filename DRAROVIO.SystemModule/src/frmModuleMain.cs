/*
 * Builds the system-management module's container form, which holds a hidden menu strip and a
 * panel of buttons. In the designer, each button is wired to the same Click handler as its menu
 * item. The constructor sets module id 1, pairs each menu item with its button, and tags each item
 * with a MenuItemTag. SetSecurity runs the base handling and then sets button visibility from
 * those pairs. Each handler opens its child form through the MDI parent.
 */
using System;
using DRAROVIO.Core;
using DRAROVIO.Library.CommonClass;

namespace DRAROVIO.SystemModule
{
    /// <summary>
    /// frmModuleMain 系统管理模块的框内容器界面。菜单名称与主窗体检查的权限（Authorized/OpenModuleForm）
    /// 和数据库tb_MyMenu中模块1的菜单一致。
    /// </summary>
    public partial class frmModuleMain : DRAROVIO.Library.frmBaseModule
    {
        /// <summary>
        /// 模块主窗体构造函数
        /// </summary>
        public frmModuleMain()
        {
            // InitializeComponent must run first, because the menu and button fields stay null
            // until it creates them and every later call uses them.
            InitializeComponent();
            _ModuleID = 1;
            _ModuleName = "系统管理";

            //-- 设置菜单名称 --
            this.menuMainSystemModule.Text = "系统管理";
            this.MainMenuStrip = this.menuStripMain;
            // The menu/button pairs must be registered before SetSecurity runs, since its button
            // step works from this mapping.
            SetMenuButtonRelations();
            SetMenuTag();
        }

        /// <summary>
        /// 菜单的模块编号和功能位（与tb_MyMenu.Actions一致）
        /// </summary>
        private void SetMenuTag()
        {
            // Only the top menu uses MenuType.Menu with 0, while all seven leaf items share module
            // 1 and the value 111.
            this.menuMainSystemModule.Tag = new MenuItemTag(MenuType.Menu, 1, 0);
            this.menuCompanyInfo.Tag = new MenuItemTag(MenuType.LeafMenu, 1, 111);
            this.menuItemUserMgr.Tag = new MenuItemTag(MenuType.LeafMenu, 1, 111);
            this.menuItemRole.Tag = new MenuItemTag(MenuType.LeafMenu, 1, 111);
            this.menuItemSetup.Tag = new MenuItemTag(MenuType.LeafMenu, 1, 111);
            this.menuSysMessage.Tag = new MenuItemTag(MenuType.LeafMenu, 1, 111);
            this.menuBusinessTables.Tag = new MenuItemTag(MenuType.LeafMenu, 1, 111);
            this.menuDocNoRule.Tag = new MenuItemTag(MenuType.LeafMenu, 1, 111);
        }

        private void SetMenuButtonRelations()
        {
            AddToMapControl(this.menuCompanyInfo, this.btnCompanyInfo);
            AddToMapControl(this.menuItemUserMgr, this.btnUserMgr);
            AddToMapControl(this.menuItemRole, this.btnRole);
            AddToMapControl(this.menuItemSetup, this.btnSetup);
            AddToMapControl(this.menuSysMessage, this.btnSysMessage);
            AddToMapControl(this.menuBusinessTables, this.btnBusinessTables);
            AddToMapControl(this.menuDocNoRule, this.btnDocNoRule);
        }

        /// <summary>
        /// 按钮跟随菜单的权限显示
        /// </summary>
        public override void SetSecurity(Object securityInfo)
        {
            base.SetSecurity(securityInfo);
            // This runs after the base call, so the buttons are set once the base has handled the
            // menus.
            SetButtonVisiableByMapping();
        }

        private void Open(Type formType, System.Windows.Forms.ToolStripMenuItem menu)
        {
            // The as cast gives null when the form has no MDI parent or the parent is not an
            // IMdiForm.
            MdiTools.OpenChildForm(this.MdiParent as DRAROVIO.Core.IMdiForm, formType, menu);
        }

        /// <summary>
        /// The designer also attaches this handler to the matching button, so the button and the
        /// menu item open the same form.
        /// </summary>
        private void menuCompanyInfo_Click(object sender, EventArgs e)
        {
            Open(typeof(frmCompanyInfo), this.menuCompanyInfo);
        }

        private void menuItemUserMgr_Click(object sender, EventArgs e)
        {
            Open(typeof(frmUser), this.menuItemUserMgr);
        }

        private void menuItemRole_Click(object sender, EventArgs e)
        {
            Open(typeof(frmRole), this.menuItemRole);
        }

        private void menuItemSetup_Click(object sender, EventArgs e)
        {
            Open(typeof(frmSystemOptions), this.menuItemSetup);
        }

        private void menuSysMessage_Click(object sender, EventArgs e)
        {
            Open(typeof(frmBroadcast), this.menuSysMessage);
        }

        private void menuBusinessTables_Click(object sender, EventArgs e)
        {
            Open(typeof(frmBusinessTables), this.menuBusinessTables);
        }

        private void menuDocNoRule_Click(object sender, EventArgs e)
        {
            Open(typeof(frmDocNoRule), this.menuDocNoRule);
        }
    }
}
