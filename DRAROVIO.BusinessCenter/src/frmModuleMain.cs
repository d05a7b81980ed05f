/*
 * Acts as the business-center launcher: a hidden menu strip and a grid of large buttons both open
 * child forms inside the MDI parent. The constructor builds the controls, pairs each menu item
 * with its button, and tags each menu item with a MenuItemTag. When the host calls SetSecurity,
 * the base class processes the menu items first, and then each button's visibility or enabled
 * state is copied from its menu item's Enabled value. Every click handler passes a form type and
 * the menu item to MdiTools.OpenChildForm, and each button in the designer shares its menu item's
 * handler.
 */
using DRAROVIO.Core;
using DRAROVIO.Library;
using DRAROVIO.Library.CommonClass;
using System;
using System.Windows.Forms;

namespace DRAROVIO.BusinessCenter
{
    public partial class frmModuleMain : frmBaseModule
    {
        #region Constructor
        /// <summary>
        /// The designer sets menuStripMain.Visible to false, so on screen the buttons in
        /// flowLayoutPanel2 are the working entry points, while the menu items still hold the
        /// permission state the buttons follow.
        /// </summary>
        public frmModuleMain()
        {
            // Must run first, because every menu and button field is null until
            // InitializeComponent creates it, and the pairing and tagging calls below use them.
            InitializeComponent();

            // The same value 3 is repeated as the second MenuItemTag argument for every item in
            // SetMenuTag, so changing the module ID here means changing those tags too.
            this._ModuleID = 3;//设置模块ID（TableID）
            this._ModuleName = "业务中心";//设置模块名称
            this.menuMainBusinessCenter.Text = "业务中心";//设置主菜单
            // Repeats the designer's assignment; the strip stays hidden either way, because only
            // its Visible flag hides it.
            this.MainMenuStrip = this.menuStripMain;

            // Pairs menu items with buttons before the tags are attached. Both steps finish inside
            // the constructor, so they are done before any later SetSecurity call reads the menu
            // items.
            SetMenuButtonRelations();
            SetMenuTag();
        }
        #endregion

        #region SetMenuTag
        /// <summary>
        /// 设置菜单
        /// </summary>
        private void SetMenuTag()
        {
            // The top-level item uses TopLevelMenuBarItem with 0 as its third argument, while
            // every child item below uses MenuBarItem.
            this.menuMainBusinessCenter.Tag = new MenuItemTag(MenuType.TopLevelMenuBarItem, 3, 0);

            // Child items fall into two groups by their third argument, 4223 or 96. When adding a
            // menu item, give it a tag here, and also pair it in SetMenuButtonRelations and copy
            // its state in SetSecurity.
            this.menuCustomerColor.Tag = new MenuItemTag(MenuType.MenuBarItem, 3, 4223);
            this.menuDyePlane.Tag = new MenuItemTag(MenuType.MenuBarItem, 3, 4223);
            this.menuPlaneSI.Tag = new MenuItemTag(MenuType.MenuBarItem, 3, 4223);
            this.menuSO.Tag = new MenuItemTag(MenuType.MenuBarItem, 3, 4223);
            this.menuSO.Tag = new MenuItemTag(MenuType.MenuBarItem, 3, 4223);
            this.menuSI.Tag = new MenuItemTag(MenuType.MenuBarItem, 3, 4223);
            this.menuTransfer.Tag = new MenuItemTag(MenuType.MenuBarItem, 3, 4223);
            this.menuReturnBack.Tag = new MenuItemTag(MenuType.MenuBarItem, 3, 4223);
            this.menuDyeSI.Tag = new MenuItemTag(MenuType.MenuBarItem, 3, 4223);
            this.menuFinance.Tag = new MenuItemTag(MenuType.MenuBarItem, 3, 4223);
            this.menuFinanceReport.Tag = new MenuItemTag(MenuType.MenuBarItem, 3, 4223);
            this.menuCustomerDyeRI.Tag = new MenuItemTag(MenuType.MenuBarItem, 3, 4223);
            this.menuCustomerRI.Tag = new MenuItemTag(MenuType.MenuBarItem, 3, 4223);
            this.menuDyeCount.Tag = new MenuItemTag(MenuType.MenuBarItem, 3, 4223);
            this.menuInventory.Tag = new MenuItemTag(MenuType.MenuBarItem, 3, 4223);
            this.menuST.Tag = new MenuItemTag(MenuType.MenuBarItem, 3, 4223);
            // From here on, the customer inventory detail, the three detail reports, production
            // progress and pack data carry 96; customer order is the only 4223 item in this
            // stretch.
            this.menuCustomerRIList.Tag = new MenuItemTag(MenuType.MenuBarItem, 3, 96);
            this.menuReportPODetail.Tag = new MenuItemTag(MenuType.MenuBarItem, 3, 96);
            this.menuReportSODetail.Tag = new MenuItemTag(MenuType.MenuBarItem, 3, 96);
            this.menuReportTransferDetail.Tag = new MenuItemTag(MenuType.MenuBarItem, 3, 96);
            this.menuOrder.Tag = new MenuItemTag(MenuType.MenuBarItem, 3, 4223);
            this.menuReportCustomerOrder.Tag = new MenuItemTag(MenuType.MenuBarItem, 3, 96);
            this.menuPack.Tag = new MenuItemTag(MenuType.MenuBarItem, 3, 96);
        }
        #endregion

        #region 菜单和按钮权限关系对应
        /// <summary>
        /// 菜单和按钮权限关系对应
        /// </summary>
        private void SetMenuButtonRelations()
        {//菜单,按钮
            // Each call pairs a menu item (first argument) with the button that mirrors it (second
            // argument). All 22 child menu items are paired here, one button each.
            this.AddToMapControl(this.menuCustomerColor, this.btnCustomerColor);
            this.AddToMapControl(this.menuDyePlane, this.btnDyePlane);
            this.AddToMapControl(this.menuPlaneSI, this.btnPlaneSI);
            this.AddToMapControl(this.menuSO, this.btnSO);
            this.AddToMapControl(this.menuSI, this.btnSI);
            this.AddToMapControl(this.menuTransfer, this.btnTransfer);
            this.AddToMapControl(this.menuReturnBack, this.btnReturnBack);
            this.AddToMapControl(this.menuDyeSI, this.btnDyeSI);
            this.AddToMapControl(this.menuFinance, this.btnFinance);
            this.AddToMapControl(this.menuFinanceReport, this.btnFinanceReport);
            this.AddToMapControl(this.menuCustomerDyeRI, this.btnCustomerDyeRI);
            this.AddToMapControl(this.menuCustomerRI, this.btnCustomerRI);
            this.AddToMapControl(this.menuDyeCount, this.btnDyeCount);
            this.AddToMapControl(this.menuInventory, this.btnInventory);
            this.AddToMapControl(this.menuST, this.btnST);
            this.AddToMapControl(this.menuCustomerRIList, this.btnCustomerRIlist);
            this.AddToMapControl(this.menuReportPODetail, this.btnReportPODetail);
            this.AddToMapControl(this.menuReportSODetail, this.btnReportSODetail);
            this.AddToMapControl(this.menuReportTransferDetail, this.btnReportTransferDetail);
            this.AddToMapControl(this.menuOrder, this.btnOrder);
            this.AddToMapControl(this.menuReportCustomerOrder, this.btnReportCustomerOrder);
            this.AddToMapControl(this.menuPack, this.btnPack);
        }
        #endregion

        #region 设置菜单权限,按钮显示/隐藏
        /// <summary>
        /// 设置菜单权限
        /// </summary>
        /// <param name="securityInfo">权限信息</param>
        public override void SetSecurity(object securityInfo)
        {
            // Runs the base security pass first, so every line below reads each menu item's
            // Enabled value after that pass has finished.
            base.SetSecurity(securityInfo);

            // The explicit assignments that follow run after this mapping-based call, so for each
            // paired button the value set below is the final one.
            this.SetButtonVisiableByMapping();//按钮显示/隐藏
            // A button is hidden when its menu item is disabled. For example, if menuSO ends up
            // disabled, btnSO disappears and the flow layout moves the buttons after it up to fill
            // the gap.
            this.btnCustomerColor.Visible = this.menuCustomerColor.Enabled;
            this.btnDyePlane.Visible = this.menuDyePlane.Enabled;
            this.btnPlaneSI.Visible = this.menuPlaneSI.Enabled;
            this.btnSO.Visible = this.menuSO.Enabled;
            this.btnSI.Visible = this.menuSI.Enabled;
            this.btnTransfer.Visible = this.menuTransfer.Enabled;
            this.btnReturnBack.Visible = this.menuReturnBack.Enabled;
            this.btnDyeSI.Visible = this.menuDyeSI.Enabled;
            this.btnFinance.Visible = this.menuFinance.Enabled;
            this.btnFinanceReport.Visible = this.menuFinanceReport.Enabled;
            this.btnCustomerDyeRI.Visible = this.menuCustomerDyeRI.Enabled;
            this.btnCustomerRI.Visible = this.menuCustomerRI.Enabled;
            this.btnDyeCount.Visible = this.menuDyeCount.Enabled;
            this.btnInventory.Visible = this.menuInventory.Enabled;
            this.btnST.Visible = this.menuST.Enabled;
            this.btnCustomerRIlist.Visible = this.menuCustomerRIList.Enabled;
            this.btnReportPODetail.Visible = this.menuReportPODetail.Enabled;
            this.btnReportSODetail.Visible = this.menuReportSODetail.Enabled;
            this.btnReportTransferDetail.Visible = this.menuReportTransferDetail.Enabled;
            // These last three buttons get Enabled, not Visible, copied from their menu items, so
            // when their items are disabled they stay on screen but greyed out.
            this.btnOrder.Enabled = this.menuOrder.Enabled;
            this.btnReportCustomerOrder.Enabled = this.menuReportCustomerOrder.Enabled;
            this.btnPack.Enabled = this.menuPack.Enabled;
        }
        #endregion

        #region 菜单事件
        #region 染色配方
        /// <summary>
        /// 染色配方
        /// </summary>
        private void menuCustomerColor_Click(object sender, EventArgs e)
        {
            // The "as" cast gives null when MdiParent is not an IMdiForm, and that null is passed
            // straight to OpenChildForm. The menu item is passed along with the form type to be
            // opened.
            MdiTools.OpenChildForm(this.MdiParent as IMdiForm, typeof(frmCustomerColor), menuCustomerColor);
        }
        #endregion

        #region 排缸申请
        /// <summary>
        /// 排缸申请
        /// </summary>
        private void menuDyePlane_Click(object sender, EventArgs e)
        {
            // Opens frmDyePlaneNew for the dye-vat planning entry; btnDyePlane reaches this same
            // handler through the designer wiring.
            MdiTools.OpenChildForm(this.MdiParent as IMdiForm, typeof(frmDyePlaneNew), menuDyePlane);
        }
        #endregion

        #region 出库确认
        /// <summary>
        /// 出库确认
        /// </summary>
        private void menuPlaneSI_Click(object sender, EventArgs e)
        {
            MdiTools.OpenChildForm(this.MdiParent as IMdiForm, typeof(frmPlaneSI), menuPlaneSI);
        }
        #endregion

        #region 出库单据
        /// <summary>
        /// 出库单据
        /// </summary>
        private void menuSO_Click(object sender, EventArgs e)
        {
            MdiTools.OpenChildForm(this.MdiParent as IMdiForm, typeof(frmSO), menuSO);
        }
        #endregion

        #region 入库单据
        /// <summary>
        /// 入库单据
        /// </summary>
        private void menuSI_Click(object sender, EventArgs e)
        {
            // The inbound-document entry opens frmPO, even though its menu item and handler are
            // named SI.
            MdiTools.OpenChildForm(this.MdiParent as IMdiForm, typeof(frmPO), menuSI);
        }
        #endregion

        #region 调拨单据
        /// <summary>
        /// 调拨单据
        /// </summary>
        private void menuTransfer_Click(object sender, EventArgs e)
        {
            MdiTools.OpenChildForm(this.MdiParent as IMdiForm, typeof(frmTransfer), menuTransfer);
        }
        #endregion

        #region 退货单据
        /// <summary>
        /// 退货单据
        /// </summary>
        private void menuReturnBack_Click(object sender, EventArgs e)
        {
            MdiTools.OpenChildForm(this.MdiParent as IMdiForm, typeof(frmReturnBack), menuReturnBack);
        }
        #endregion

        #region 染料入库
        /// <summary>
        /// 染料入库
        /// </summary>
        private void mneuDyeSI_Click(object sender, EventArgs e)
        {
            // Handler name stands as mneuDyeSI_Click; both menuDyeSI and btnDyeSI are wired to it,
            // so renaming it means updating both designer subscriptions.
            MdiTools.OpenChildForm(this.MdiParent as IMdiForm, typeof(frmDyeSI), menuDyeSI);
        }
        #endregion

        #region 财务报表(待收款账款)
        /// <summary>
        /// 财务报表(待收款账款)
        /// </summary>
        private void menuFinanceReport_Click(object sender, EventArgs e)
        {
            MdiTools.OpenChildForm(this.MdiParent as IMdiForm, typeof(frmFinanceReport), menuFinanceReport);
        }
        #endregion

        #region 客户待发缸
        /// <summary>
        /// 客户待发缸
        /// </summary>
        private void menuCustomerDyeRI_Click(object sender, EventArgs e)
        {
            // The menu item labelled for unshipped status opens frmCustomerNSO.
            MdiTools.OpenChildForm(this.MdiParent as IMdiForm, typeof(frmCustomerNSO), menuCustomerDyeRI);
        }
        #endregion

        #region 客户库存
        /// <summary>
        /// 客户库存
        /// </summary>
        private void menuCustomerRI_Click(object sender, EventArgs e)
        {
            MdiTools.OpenChildForm(this.MdiParent as IMdiForm, typeof(frmCustomerRI), menuCustomerRI);
        }
        #endregion

        #region 染料统计
        /// <summary>
        /// 染料统计
        /// </summary>
        private void menuDyeCount_Click(object sender, EventArgs e)
        {
            // Both menuDyeCount and btnDyeCount start hidden in the designer, but SetSecurity
            // later sets btnDyeCount.Visible from menuDyeCount.Enabled.
            MdiTools.OpenChildForm(this.MdiParent as IMdiForm, typeof(frmGetDyePlaneNewColor), menuDyeCount);
        }
        #endregion
        #endregion

        /// <summary>
        /// Named like a button handler, but the designer subscribes both btnFinance and menuFinance
        /// to it, and it passes menuFinance to OpenChildForm.
        /// </summary>
        private void btnFinance_Click(object sender, EventArgs e)
        {
            MdiTools.OpenChildForm(this.MdiParent as IMdiForm, typeof(frmFinance), menuFinance);
        }

        private void menuInventory_Click(object sender, EventArgs e)
        {
            MdiTools.OpenChildForm(this.MdiParent as IMdiForm, typeof(frmInventory), menuInventory);
        }

        private void menuST_Click(object sender, EventArgs e)
        {
            MdiTools.OpenChildForm(this.MdiParent as IMdiForm, typeof(frmST), menuST);
        }

        private void menuCustomerRIList_Click(object sender, EventArgs e)
        {
            // Before security runs, btnCustomerRIlist and btnST start hidden in the designer;
            // SetSecurity then overwrites their Visible state from their menu items.
            MdiTools.OpenChildForm(this.MdiParent as IMdiForm, typeof(frmGetCustomerRIList), menuCustomerRIList);
        }

        private void menuReportPODetail_Click(object sender, EventArgs e)
        {
            MdiTools.OpenChildForm(this.MdiParent as IMdiForm, typeof(frmReportPODetail), menuReportPODetail);
        }

        private void menuReportSODetail_Click(object sender, EventArgs e)
        {
            // Opens frmReportSODetai, a type name used here exactly as it stands.
            MdiTools.OpenChildForm(this.MdiParent as IMdiForm, typeof(frmReportSODetai), menuReportSODetail);
        }

        private void menuReportTransferDetail_Click(object sender, EventArgs e)
        {
            MdiTools.OpenChildForm(this.MdiParent as IMdiForm, typeof(frmReportTransferDetail), menuReportTransferDetail);
        }

        private void menuOrder_Click(object sender, EventArgs e)
        {
            // Opens frmcustomer_order. Its button's Enabled state, not its Visible state, follows
            // menuOrder in SetSecurity.
            MdiTools.OpenChildForm(this.MdiParent as IMdiForm, typeof(frmcustomer_order), menuOrder);
        }

        private void menuReportCustomerOrder_Click(object sender, EventArgs e)
        {
            MdiTools.OpenChildForm(this.MdiParent as IMdiForm, typeof(frmReportCustomerOrder), menuReportCustomerOrder);
        }


        /// <summary>
        /// Wired to both menuPack and btnPack in the designer; btnPack's icon is loaded from the
        /// resource key "simpleButton1.ImageOptions.SvgImage" instead of one named after the
        /// button.
        /// </summary>
        private void menuPack_Click(object sender, EventArgs e)
        {
            // Opens frmReportPack, passing menuPack just as the other handlers pass their own menu
            // item.
            MdiTools.OpenChildForm(this.MdiParent as IMdiForm, typeof(frmReportPack), menuPack);
        }
    }
}
