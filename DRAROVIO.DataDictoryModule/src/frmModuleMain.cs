/*
 * Serves as a module container form: the constructor sets the module's ID and name, pairs each
 * menu item with the button that mirrors it, and tags the menu items. SetSecurity then copies each
 * menu item's Enabled state onto its button. Each menu item and its button share one Click
 * handler, which opens the matching child form inside the MDI parent.
 */
using System;
using DRAROVIO.Core;
using DRAROVIO.Library.CommonClass;

namespace DRAROVIO.DataDictoryModule
{
    /// <summary>
    /// frmModuleMain 框内容器界面
    /// </summary>
    public partial class frmModuleMain : DRAROVIO.Library.frmBaseModule
    {
        /// <summary>
        /// 模块主窗体构造函数
        /// </summary>
        public frmModuleMain()
        {
            InitializeComponent();
            // The module ID 2 set here is the same number passed to every MenuItemTag in
            // SetMenuTag.
            _ModuleID = 2;
            _ModuleName = "基础资料";

            //-- 设置菜单名称 --
            this.menuMainDataDictoryModule.Text = "基础资料";
            this.MainMenuStrip = this.menuStripMain;
            SetMenuButtonRelations();
            SetMenuTag();
        }

        /// <summary>
        /// Marks the top item as a Menu and the five entries as LeafMenu, all under module 2; only
        /// the customer entry also gets a named action for code 65536.
        /// </summary>
        private void SetMenuTag()
        {
            this.menuMainDataDictoryModule.Tag = new MenuItemTag(MenuType.Menu, 2, 0);
            this.menuCustomer.Tag = new MenuItemTag(MenuType.LeafMenu, 2, 65647);
            this.menuVat.Tag = new MenuItemTag(MenuType.LeafMenu, 2, 111);
            this.menuColor.Tag = new MenuItemTag(MenuType.LeafMenu, 2, 111);
            this.menuSpec.Tag = new MenuItemTag(MenuType.LeafMenu, 2, 111);
            this.menuDriver.Tag = new MenuItemTag(MenuType.LeafMenu, 2, 111);
            (this.menuCustomer.Tag as MenuItemTag).SetActionName(65536, "查看手机号");
        }

        /// <summary>
        /// Links each of the five menu items to its button through AddToMapControl, one pair per
        /// entry.
        /// </summary>
        private void SetMenuButtonRelations()
        {
            AddToMapControl(this.menuCustomer, this.btnCustomer);
            AddToMapControl(this.menuVat, this.btnVat);
            AddToMapControl(this.menuColor, this.btnColor);
            AddToMapControl(this.menuSpec, this.btnSpec);
            AddToMapControl(this.menuDriver, this.btnDriver);
        }

        public override void SetSecurity(Object securityInfo)
        {
            base.SetSecurity(securityInfo);
            SetButtonVisiableByMapping();

            // These copies run after base.SetSecurity, so each button takes the Enabled state that
            // call left on its menu item. The menu strip is hidden, so the buttons are what the
            // user actually clicks.
            this.btnCustomer.Enabled = this.menuCustomer.Enabled;
            this.btnVat.Enabled = this.menuVat.Enabled;
            this.btnColor.Enabled = this.menuColor.Enabled;
            this.btnDriver.Enabled = this.menuDriver.Enabled;
            this.btnSpec.Enabled = this.menuSpec.Enabled;

        }

        /// <summary>
        /// The menu item, not the sender, is passed, so a click on the button and a click on the
        /// menu item hand OpenChildForm the same item and its tag.
        /// </summary>
        private void menuCustomer_Click(object sender, EventArgs e)
        {
            MdiTools.OpenChildForm(this.MdiParent as DRAROVIO.Core.IMdiForm, typeof(frmCustomer), this.menuCustomer);
        }

        private void menuVat_Click(object sender, EventArgs e)
        {
            MdiTools.OpenChildForm(this.MdiParent as DRAROVIO.Core.IMdiForm, typeof(frmVat), this.menuVat);
        }

        private void menuColor_Click(object sender, EventArgs e)
        {
            MdiTools.OpenChildForm(this.MdiParent as DRAROVIO.Core.IMdiForm, typeof(frmDye), this.menuColor);
        }

        private void menuSpec_Click(object sender, EventArgs e)
        {
            MdiTools.OpenChildForm(this.MdiParent as DRAROVIO.Core.IMdiForm, typeof(frmWoolSpec), this.menuSpec);
        }

        private void menuDriver_Click(object sender, EventArgs e)
        {
            MdiTools.OpenChildForm(this.MdiParent as DRAROVIO.Core.IMdiForm, typeof(frmDrivers), this.menuDriver);
        }
    }
}
