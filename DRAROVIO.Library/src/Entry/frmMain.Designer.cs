namespace DRAROVIO.Library.Entry
{
    partial class frmMain
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmMain));
            this.xtraTabbedMdiManager1 = new DevExpress.XtraTabbedMdi.XtraTabbedMdiManager(this.components);
            this.barAndDockingController1 = new DevExpress.XtraBars.BarAndDockingController(this.components);
            this.ilSmall16 = new System.Windows.Forms.ImageList(this.components);
            this.barManager1 = new DevExpress.XtraBars.BarManager(this.components);
            this.barMainMenu = new DevExpress.XtraBars.Bar();
            this.bar3 = new DevExpress.XtraBars.Bar();
            this.btnLoginInfo = new DevExpress.XtraBars.BarLinkContainerItem();
            this.btnLogOut = new DevExpress.XtraBars.BarButtonItem();
            this.btnLockUI = new DevExpress.XtraBars.BarButtonItem();
            this.btnExit = new DevExpress.XtraBars.BarButtonItem();
            this.barDataSet = new DevExpress.XtraBars.BarStaticItem();
            this.btnBridgeType = new DevExpress.XtraBars.BarLinkContainerItem();
            this.btnBridgeADO = new DevExpress.XtraBars.BarCheckItem();
            this.btnBridgeWinSvc = new DevExpress.XtraBars.BarCheckItem();
            this.btnCompany = new DevExpress.XtraBars.BarButtonItem();
            this.btnRefreshCache = new DevExpress.XtraBars.BarButtonItem();
            this.btnMessagePrompt = new DevExpress.XtraBars.BarButtonItem();
            this.lbSystemMSG = new DevExpress.XtraBars.BarStaticItem();
            this.lblCopyRights = new DevExpress.XtraBars.BarStaticItem();
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            this.dockManager1 = new DevExpress.XtraBars.Docking.DockManager(this.components);
            this.dockPanel1 = new DevExpress.XtraBars.Docking.DockPanel();
            this.dockPanel1_Container = new DevExpress.XtraBars.Docking.ControlContainer();
            this.xtraScrollableControl1 = new DevExpress.XtraEditors.XtraScrollableControl();
            this.navBarControl1 = new DevExpress.XtraNavBar.NavBarControl();
            this.menuNavStyle = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.menuNavStyleList = new System.Windows.Forms.ToolStripMenuItem();
            this.menuNavStyleTree = new System.Windows.Forms.ToolStripMenuItem();
            this.ilModuleIcon32 = new System.Windows.Forms.ImageList(this.components);
            this.barSubItem2 = new DevExpress.XtraBars.BarSubItem();
            this.barSubItem3 = new DevExpress.XtraBars.BarSubItem();
            this.btnAbout = new DevExpress.XtraBars.BarButtonItem();
            this.menuDeveloper = new DevExpress.XtraBars.BarButtonItem();
            this.menuStripCloseForm = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.menuCloseThis = new System.Windows.Forms.ToolStripMenuItem();
            this.menuCloseAll = new System.Windows.Forms.ToolStripMenuItem();
            this.timerMessage = new System.Windows.Forms.Timer(this.components);
            this.timerTick = new System.Windows.Forms.Timer(this.components);
            this.ribbon = new DevExpress.XtraBars.Ribbon.RibbonControl();
            this.ribbon_btnAbout = new DevExpress.XtraBars.BarButtonItem();
            this.ribbon_btnWindowList = new DevExpress.XtraBars.BarMdiChildrenListItem();
            this.ribbon_btnSetSkin = new DevExpress.XtraBars.BarLinkContainerItem();
            this.ribbon_btnＨelp = new DevExpress.XtraBars.BarButtonItem();
            this.ribbon_btnShortCut = new DevExpress.XtraBars.BarButtonItem();
            this.ribbon_btnLan = new DevExpress.XtraBars.BarLinkContainerItem();
            this.ribbon_btnCHT = new DevExpress.XtraBars.BarButtonItem();
            this.ribbon_btnCHS = new DevExpress.XtraBars.BarButtonItem();
            this.ribbon_btnENG = new DevExpress.XtraBars.BarButtonItem();
            this.ribbonGallary = new DevExpress.XtraBars.RibbonGalleryBarItem();
            this.ribbon_btnSystemOptions = new DevExpress.XtraBars.BarButtonItem();
            this.ribbon_btnUserMgr = new DevExpress.XtraBars.BarButtonItem();
            this.ribbon_btnRoleMgr = new DevExpress.XtraBars.BarButtonItem();
            this.ribbon_btnSendMsg = new DevExpress.XtraBars.BarButtonItem();
            this.btnSetNormal = new DevExpress.XtraBars.BarButtonItem();
            this.btnSetOther = new DevExpress.XtraBars.BarButtonItem();
            this.btnShowTabPageHeader = new DevExpress.XtraBars.BarButtonItem();
            this.btnHideTabPageHeader = new DevExpress.XtraBars.BarButtonItem();
            this.btnShowMainMenu = new DevExpress.XtraBars.BarButtonItem();
            this.ribbon_PageToolBar = new DevExpress.XtraBars.Ribbon.RibbonPage();
            this.帮助关于 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.窗体皮肤 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.语言常用 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbon_PageOther = new DevExpress.XtraBars.Ribbon.RibbonPage();
            this.ribbonPageGroup1 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonPageGroup2 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonPageGroup3 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.picLogo = new DevExpress.XtraEditors.PictureEdit();
            this.popToolBar = new DevExpress.XtraBars.PopupMenu(this.components);
            this.popupMenu1 = new DevExpress.XtraBars.PopupMenu(this.components);
            this.pnlQuickSearch = new DevExpress.XtraEditors.PanelControl();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            this.btnUserCustomParam = new System.Windows.Forms.LinkLabel();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.txtCommand = new DevExpress.XtraEditors.TextEdit();
            ((System.ComponentModel.ISupportInitialize)(this.xtraTabbedMdiManager1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.barAndDockingController1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dockManager1)).BeginInit();
            this.dockPanel1.SuspendLayout();
            this.dockPanel1_Container.SuspendLayout();
            this.xtraScrollableControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.navBarControl1)).BeginInit();
            this.menuNavStyle.SuspendLayout();
            this.menuStripCloseForm.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ribbon)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picLogo.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.popToolBar)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenu1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pnlQuickSearch)).BeginInit();
            this.pnlQuickSearch.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCommand.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // DefaultLookAndFeel
            // 
            this.DefaultLookAndFeel.LookAndFeel.SkinName = "DevExpress Style";
            // 
            // xtraTabbedMdiManager1
            // 
            this.xtraTabbedMdiManager1.ClosePageButtonShowMode = DevExpress.XtraTab.ClosePageButtonShowMode.InAllTabPageHeaders;
            this.xtraTabbedMdiManager1.Controller = this.barAndDockingController1;
            this.xtraTabbedMdiManager1.HeaderLocation = DevExpress.XtraTab.TabHeaderLocation.Bottom;
            this.xtraTabbedMdiManager1.MdiParent = this;
            this.xtraTabbedMdiManager1.MouseUp += new System.Windows.Forms.MouseEventHandler(this.xtraTabbedMdiManager1_MouseUp);
            // 
            // barAndDockingController1
            // 
            this.barAndDockingController1.PropertiesBar.AllowLinkLighting = false;
            // 
            // ilSmall16
            // 
            this.ilSmall16.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("ilSmall16.ImageStream")));
            this.ilSmall16.TransparentColor = System.Drawing.Color.Transparent;
            this.ilSmall16.Images.SetKeyName(0, "16_CustomerQuery.ico");
            this.ilSmall16.Images.SetKeyName(1, "355.ico");
            this.ilSmall16.Images.SetKeyName(2, "BO_Category.png");
            this.ilSmall16.Images.SetKeyName(3, "DataBinding16x16.png");
            this.ilSmall16.Images.SetKeyName(4, "16_MasterDataQuery.ico");
            this.ilSmall16.Images.SetKeyName(5, "ICONFIXED.ico");
            this.ilSmall16.Images.SetKeyName(6, "new.ico");
            this.ilSmall16.Images.SetKeyName(7, "add.ico");
            this.ilSmall16.Images.SetKeyName(8, "Module.ico");
            this.ilSmall16.Images.SetKeyName(9, "16_Report.ico");
            this.ilSmall16.Images.SetKeyName(10, "41.png");
            this.ilSmall16.Images.SetKeyName(11, "36.png");
            this.ilSmall16.Images.SetKeyName(12, "25.png");
            this.ilSmall16.Images.SetKeyName(13, "47.png");
            this.ilSmall16.Images.SetKeyName(14, "13.png");
            this.ilSmall16.Images.SetKeyName(15, "50.png");
            this.ilSmall16.Images.SetKeyName(16, "she_user_remove.png");
            this.ilSmall16.Images.SetKeyName(17, "Cancel_16x16.png");
            this.ilSmall16.Images.SetKeyName(18, "OperatingSyste_16x16.png");
            this.ilSmall16.Images.SetKeyName(19, "Open_16x16.png");
            this.ilSmall16.Images.SetKeyName(20, "Forward_16x16.png");
            // 
            // barManager1
            // 
            this.barManager1.AllowCustomization = false;
            this.barManager1.AllowMoveBarOnToolbar = false;
            this.barManager1.AllowQuickCustomization = false;
            this.barManager1.Bars.AddRange(new DevExpress.XtraBars.Bar[] {
            this.barMainMenu,
            this.bar3});
            this.barManager1.Controller = this.barAndDockingController1;
            this.barManager1.DockControls.Add(this.barDockControlTop);
            this.barManager1.DockControls.Add(this.barDockControlBottom);
            this.barManager1.DockControls.Add(this.barDockControlLeft);
            this.barManager1.DockControls.Add(this.barDockControlRight);
            this.barManager1.DockManager = this.dockManager1;
            this.barManager1.Form = this;
            this.barManager1.Images = this.ilSmall16;
            this.barManager1.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.barSubItem2,
            this.barSubItem3,
            this.lblCopyRights,
            this.btnAbout,
            this.menuDeveloper,
            this.btnRefreshCache,
            this.barDataSet,
            this.btnCompany,
            this.btnMessagePrompt,
            this.lbSystemMSG,
            this.btnBridgeType,
            this.btnBridgeADO,
            this.btnBridgeWinSvc,
            this.btnLoginInfo,
            this.btnLogOut,
            this.btnLockUI,
            this.btnExit});
            this.barManager1.MainMenu = this.barMainMenu;
            this.barManager1.MaxItemId = 34;
            this.barManager1.StatusBar = this.bar3;
            // 
            // barMainMenu
            // 
            this.barMainMenu.BarName = "Main menu";
            this.barMainMenu.CanDockStyle = DevExpress.XtraBars.BarCanDockStyle.Top;
            this.barMainMenu.DockCol = 0;
            this.barMainMenu.DockRow = 0;
            this.barMainMenu.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
            this.barMainMenu.OptionsBar.AllowQuickCustomization = false;
            this.barMainMenu.OptionsBar.DrawDragBorder = false;
            this.barMainMenu.OptionsBar.UseWholeRow = true;
            this.barMainMenu.Text = "Main menu";
            this.barMainMenu.Visible = false;
            // 
            // bar3
            // 
            this.bar3.BarName = "Status bar";
            this.bar3.CanDockStyle = DevExpress.XtraBars.BarCanDockStyle.Bottom;
            this.bar3.DockCol = 0;
            this.bar3.DockRow = 0;
            this.bar3.DockStyle = DevExpress.XtraBars.BarDockStyle.Bottom;
            this.bar3.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.btnLoginInfo, "", true, true, true, 0, null, DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph),
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.barDataSet, DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph),
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.btnBridgeType, "", true, true, true, 0, null, DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph),
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.btnCompany, "", true, true, true, 0, null, DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph),
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.btnRefreshCache, "", true, true, true, 0, null, DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnMessagePrompt, true),
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.lbSystemMSG, "", true, true, true, 0, null, DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph),
            new DevExpress.XtraBars.LinkPersistInfo(this.lblCopyRights)});
            this.bar3.OptionsBar.AllowQuickCustomization = false;
            this.bar3.OptionsBar.DrawDragBorder = false;
            this.bar3.OptionsBar.UseWholeRow = true;
            this.bar3.Text = "Status bar";
            // 
            // btnLoginInfo
            // 
            this.btnLoginInfo.Caption = "登出(admin)";
            this.btnLoginInfo.Id = 30;
            this.btnLoginInfo.ImageOptions.ImageIndex = 0;
            this.btnLoginInfo.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.btnLogOut),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnLockUI),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnExit)});
            this.btnLoginInfo.Name = "btnLoginInfo";
            // 
            // btnLogOut
            // 
            this.btnLogOut.Caption = "注销";
            this.btnLogOut.Id = 31;
            this.btnLogOut.ImageOptions.ImageIndex = 18;
            this.btnLogOut.Name = "btnLogOut";
            this.btnLogOut.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnLogout_ItemClick);
            // 
            // btnLockUI
            // 
            this.btnLockUI.Caption = "锁定";
            this.btnLockUI.Id = 32;
            this.btnLockUI.ImageOptions.ImageIndex = 14;
            this.btnLockUI.Name = "btnLockUI";
            this.btnLockUI.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnLockUI_ItemClick);
            // 
            // btnExit
            // 
            this.btnExit.Caption = "退出";
            this.btnExit.Id = 33;
            this.btnExit.ImageOptions.ImageIndex = 17;
            this.btnExit.Name = "btnExit";
            this.btnExit.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnExit_ItemClick);
            // 
            // barDataSet
            // 
            this.barDataSet.Caption = "帐套";
            this.barDataSet.Id = 14;
            this.barDataSet.ImageOptions.ImageIndex = 4;
            this.barDataSet.Name = "barDataSet";
            this.barDataSet.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            // 
            // btnBridgeType
            // 
            this.btnBridgeType.Caption = "后台连接方式";
            this.btnBridgeType.Id = 23;
            this.btnBridgeType.ImageOptions.ImageIndex = 13;
            this.btnBridgeType.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.btnBridgeADO),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnBridgeWinSvc)});
            this.btnBridgeType.Name = "btnBridgeType";
            this.btnBridgeType.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            // 
            // btnBridgeADO
            // 
            this.btnBridgeADO.Caption = "ADO-Direct";
            this.btnBridgeADO.Id = 27;
            this.btnBridgeADO.Name = "btnBridgeADO";
            this.btnBridgeADO.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnBridgeADO_ItemClick);
            // 
            // btnBridgeWinSvc
            // 
            this.btnBridgeWinSvc.Caption = "WCF Windows Service Host";
            this.btnBridgeWinSvc.Id = 29;
            this.btnBridgeWinSvc.Name = "btnBridgeWinSvc";
            this.btnBridgeWinSvc.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnBridgeWinSvc_ItemClick);
            // 
            // btnCompany
            // 
            this.btnCompany.Caption = "系统设置";
            this.btnCompany.Id = 16;
            this.btnCompany.ImageOptions.ImageIndex = 10;
            this.btnCompany.Name = "btnCompany";
            this.btnCompany.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnCompany_ItemClick);
            // 
            // btnRefreshCache
            // 
            this.btnRefreshCache.Caption = "更新缓存数据";
            this.btnRefreshCache.Id = 13;
            this.btnRefreshCache.ImageOptions.ImageIndex = 7;
            this.btnRefreshCache.Name = "btnRefreshCache";
            this.btnRefreshCache.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnRefreshCache_ItemClick);
            // 
            // btnMessagePrompt
            // 
            this.btnMessagePrompt.Caption = "您有(1)条未读消息";
            this.btnMessagePrompt.Id = 17;
            this.btnMessagePrompt.ImageOptions.ImageIndex = 1;
            this.btnMessagePrompt.Name = "btnMessagePrompt";
            this.btnMessagePrompt.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            this.btnMessagePrompt.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnMessagePrompt_ItemClick);
            // 
            // lbSystemMSG
            // 
            this.lbSystemMSG.Caption = "广播消息";
            this.lbSystemMSG.Id = 18;
            this.lbSystemMSG.ImageOptions.ImageIndex = 6;
            this.lbSystemMSG.ItemAppearance.Normal.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.lbSystemMSG.ItemAppearance.Normal.Options.UseForeColor = true;
            this.lbSystemMSG.Name = "lbSystemMSG";
            this.lbSystemMSG.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            // 
            // lblCopyRights
            // 
            this.lblCopyRights.Caption = "Copyrights 2006-2018 星河软件版权所有";
            this.lblCopyRights.Id = 4;
            this.lblCopyRights.Name = "lblCopyRights";
            // 
            // barDockControlTop
            // 
            this.barDockControlTop.CausesValidation = false;
            this.barDockControlTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.barDockControlTop.Location = new System.Drawing.Point(0, 0);
            this.barDockControlTop.Manager = this.barManager1;
            this.barDockControlTop.Size = new System.Drawing.Size(1109, 20);
            // 
            // barDockControlBottom
            // 
            this.barDockControlBottom.CausesValidation = false;
            this.barDockControlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.barDockControlBottom.Location = new System.Drawing.Point(0, 604);
            this.barDockControlBottom.Manager = this.barManager1;
            this.barDockControlBottom.Size = new System.Drawing.Size(1109, 27);
            // 
            // barDockControlLeft
            // 
            this.barDockControlLeft.CausesValidation = false;
            this.barDockControlLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.barDockControlLeft.Location = new System.Drawing.Point(0, 20);
            this.barDockControlLeft.Manager = this.barManager1;
            this.barDockControlLeft.Size = new System.Drawing.Size(0, 584);
            // 
            // barDockControlRight
            // 
            this.barDockControlRight.CausesValidation = false;
            this.barDockControlRight.Dock = System.Windows.Forms.DockStyle.Right;
            this.barDockControlRight.Location = new System.Drawing.Point(1109, 20);
            this.barDockControlRight.Manager = this.barManager1;
            this.barDockControlRight.Size = new System.Drawing.Size(0, 584);
            // 
            // dockManager1
            // 
            this.dockManager1.Controller = this.barAndDockingController1;
            this.dockManager1.Form = this;
            this.dockManager1.MenuManager = this.barManager1;
            this.dockManager1.RootPanels.AddRange(new DevExpress.XtraBars.Docking.DockPanel[] {
            this.dockPanel1});
            this.dockManager1.TopZIndexControls.AddRange(new string[] {
            "DevExpress.XtraBars.BarDockControl",
            "DevExpress.XtraBars.StandaloneBarDockControl",
            "System.Windows.Forms.StatusBar",
            "DevExpress.XtraBars.Ribbon.RibbonStatusBar",
            "DevExpress.XtraBars.Ribbon.RibbonControl"});
            // 
            // dockPanel1
            // 
            this.dockPanel1.Controls.Add(this.dockPanel1_Container);
            this.dockPanel1.Dock = DevExpress.XtraBars.Docking.DockingStyle.Left;
            this.dockPanel1.ID = new System.Guid("4b327cf4-2932-4385-8dbd-9a7f7b53dde9");
            this.dockPanel1.Location = new System.Drawing.Point(0, 119);
            this.dockPanel1.Name = "dockPanel1";
            this.dockPanel1.Options.ShowCloseButton = false;
            this.dockPanel1.OriginalSize = new System.Drawing.Size(198, 200);
            this.dockPanel1.Size = new System.Drawing.Size(198, 485);
            this.dockPanel1.Text = "模块列表";
            this.dockPanel1.SizeChanged += new System.EventHandler(this.dockPanel1_SizeChanged);
            // 
            // dockPanel1_Container
            // 
            this.dockPanel1_Container.Controls.Add(this.xtraScrollableControl1);
            this.dockPanel1_Container.Location = new System.Drawing.Point(4, 23);
            this.dockPanel1_Container.Name = "dockPanel1_Container";
            this.dockPanel1_Container.Size = new System.Drawing.Size(189, 458);
            this.dockPanel1_Container.TabIndex = 0;
            // 
            // xtraScrollableControl1
            // 
            this.xtraScrollableControl1.AlwaysScrollActiveControlIntoView = false;
            this.xtraScrollableControl1.Controls.Add(this.navBarControl1);
            this.xtraScrollableControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.xtraScrollableControl1.Location = new System.Drawing.Point(0, 0);
            this.xtraScrollableControl1.Name = "xtraScrollableControl1";
            this.xtraScrollableControl1.Size = new System.Drawing.Size(189, 458);
            this.xtraScrollableControl1.TabIndex = 1;
            // 
            // navBarControl1
            // 
            this.navBarControl1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.navBarControl1.ContentButtonHint = null;
            this.navBarControl1.ContextMenuStrip = this.menuNavStyle;
            this.navBarControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.navBarControl1.LargeImages = this.ilModuleIcon32;
            this.navBarControl1.LinkSelectionMode = DevExpress.XtraNavBar.LinkSelectionModeType.OneInGroupAndAllowAutoSelect;
            this.navBarControl1.Location = new System.Drawing.Point(0, 0);
            this.navBarControl1.Name = "navBarControl1";
            this.navBarControl1.OptionsNavPane.ExpandedWidth = 189;
            this.navBarControl1.PaintStyleKind = DevExpress.XtraNavBar.NavBarViewKind.NavigationPane;
            this.navBarControl1.Size = new System.Drawing.Size(189, 458);
            this.navBarControl1.SmallImages = this.ilSmall16;
            this.navBarControl1.StoreDefaultPaintStyleName = true;
            this.navBarControl1.TabIndex = 0;
            this.navBarControl1.Text = "navBarControl1";
            // 
            // menuNavStyle
            // 
            this.menuNavStyle.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuNavStyleList,
            this.menuNavStyleTree});
            this.menuNavStyle.Name = "menuNavStyle";
            this.menuNavStyle.Size = new System.Drawing.Size(125, 48);
            // 
            // menuNavStyleList
            // 
            this.menuNavStyleList.Name = "menuNavStyleList";
            this.menuNavStyleList.Size = new System.Drawing.Size(124, 22);
            this.menuNavStyleList.Text = "列表样式";
            this.menuNavStyleList.Click += new System.EventHandler(this.menuNavStyleList_Click);
            // 
            // menuNavStyleTree
            // 
            this.menuNavStyleTree.Name = "menuNavStyleTree";
            this.menuNavStyleTree.Size = new System.Drawing.Size(124, 22);
            this.menuNavStyleTree.Text = "树型样式";
            this.menuNavStyleTree.Click += new System.EventHandler(this.menuNavStyleTree_Click);
            // 
            // ilModuleIcon32
            // 
            this.ilModuleIcon32.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("ilModuleIcon32.ImageStream")));
            this.ilModuleIcon32.TransparentColor = System.Drawing.Color.Transparent;
            this.ilModuleIcon32.Images.SetKeyName(0, "快捷方式.png");
            this.ilModuleIcon32.Images.SetKeyName(1, "快捷方式.png");
            this.ilModuleIcon32.Images.SetKeyName(2, "数据字典.png");
            this.ilModuleIcon32.Images.SetKeyName(3, "basket_buy_ecommerce_shopping_32px_1501_easyicon.net.ico");
            this.ilModuleIcon32.Images.SetKeyName(4, "Country_32x32.png");
            this.ilModuleIcon32.Images.SetKeyName(5, "EXPORT1.ico");
            this.ilModuleIcon32.Images.SetKeyName(6, "财务管理.png");
            this.ilModuleIcon32.Images.SetKeyName(7, "系统管理.png");
            this.ilModuleIcon32.Images.SetKeyName(8, "综合报表.png");
            this.ilModuleIcon32.Images.SetKeyName(9, "Article_32x32.png");
            this.ilModuleIcon32.Images.SetKeyName(10, "Forward_32x32.png");
            // 
            // barSubItem2
            // 
            this.barSubItem2.Caption = "关于C/S结构系统框架";
            this.barSubItem2.Id = 2;
            this.barSubItem2.Name = "barSubItem2";
            // 
            // barSubItem3
            // 
            this.barSubItem3.Caption = "李明(Ming Li)";
            this.barSubItem3.Id = 3;
            this.barSubItem3.Name = "barSubItem3";
            // 
            // btnAbout
            // 
            this.btnAbout.Caption = "关于C/S开发框架";
            this.btnAbout.Id = 7;
            this.btnAbout.Name = "btnAbout";
            this.btnAbout.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnAbout_ItemClick);
            // 
            // menuDeveloper
            // 
            this.menuDeveloper.Caption = "开发人员";
            this.menuDeveloper.Id = 11;
            this.menuDeveloper.Name = "menuDeveloper";
            // 
            // menuStripCloseForm
            // 
            this.menuStripCloseForm.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuCloseThis,
            this.menuCloseAll});
            this.menuStripCloseForm.Name = "menuStripCloseForm";
            this.menuStripCloseForm.Size = new System.Drawing.Size(173, 48);
            // 
            // menuCloseThis
            // 
            this.menuCloseThis.Name = "menuCloseThis";
            this.menuCloseThis.Size = new System.Drawing.Size(172, 22);
            this.menuCloseThis.Text = "关闭当前窗体";
            this.menuCloseThis.Click += new System.EventHandler(this.menuCloseThis_Click);
            // 
            // menuCloseAll
            // 
            this.menuCloseAll.Name = "menuCloseAll";
            this.menuCloseAll.Size = new System.Drawing.Size(172, 22);
            this.menuCloseAll.Text = "除此之外全部关闭";
            this.menuCloseAll.Click += new System.EventHandler(this.menuCloseAll_Click);
            // 
            // timerMessage
            // 
            this.timerMessage.Interval = 300000;
            this.timerMessage.Tick += new System.EventHandler(this.timerMessage_Tick);
            // 
            // timerTick
            // 
            this.timerTick.Interval = 500;
            this.timerTick.Tick += new System.EventHandler(this.timerTick_Tick);
            // 
            // ribbon
            // 
            this.ribbon.AllowKeyTips = false;
            this.ribbon.AllowMdiChildButtons = false;
            this.ribbon.AllowMinimizeRibbon = false;
            this.ribbon.AllowTrimPageText = false;
            this.ribbon.Controller = this.barAndDockingController1;
            this.ribbon.DrawGroupsBorderMode = DevExpress.Utils.DefaultBoolean.False;
            this.ribbon.ExpandCollapseItem.Id = 0;
            this.ribbon.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.ribbon.ExpandCollapseItem,
            this.ribbon_btnAbout,
            this.ribbon_btnWindowList,
            this.ribbon_btnSetSkin,
            this.ribbon_btnＨelp,
            this.ribbon_btnShortCut,
            this.ribbon_btnLan,
            this.ribbon_btnCHT,
            this.ribbon_btnCHS,
            this.ribbon_btnENG,
            this.ribbonGallary,
            this.ribbon_btnSystemOptions,
            this.ribbon_btnUserMgr,
            this.ribbon_btnRoleMgr,
            this.ribbon_btnSendMsg,
            this.btnSetNormal,
            this.btnSetOther,
            this.btnShowTabPageHeader,
            this.btnHideTabPageHeader,
            this.btnShowMainMenu});
            this.ribbon.ItemsVertAlign = DevExpress.Utils.VertAlignment.Center;
            this.ribbon.Location = new System.Drawing.Point(0, 20);
            this.ribbon.MaxItemId = 34;
            this.ribbon.Name = "ribbon";
            this.ribbon.OptionsPageCategories.ShowCaptions = false;
            this.ribbon.Pages.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPage[] {
            this.ribbon_PageToolBar,
            this.ribbon_PageOther});
            this.ribbon.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonControlStyle.Office2013;
            this.ribbon.ShowApplicationButton = DevExpress.Utils.DefaultBoolean.False;
            this.ribbon.ShowDisplayOptionsMenuButton = DevExpress.Utils.DefaultBoolean.False;
            this.ribbon.ShowExpandCollapseButton = DevExpress.Utils.DefaultBoolean.False;
            this.ribbon.ShowPageHeadersMode = DevExpress.XtraBars.Ribbon.ShowPageHeadersMode.Hide;
            this.ribbon.ShowToolbarCustomizeItem = false;
            this.ribbon.Size = new System.Drawing.Size(1109, 99);
            this.ribbon.Toolbar.ShowCustomizeItem = false;
            this.ribbon.ToolbarLocation = DevExpress.XtraBars.Ribbon.RibbonQuickAccessToolbarLocation.Hidden;
            this.ribbon.SizeChanged += new System.EventHandler(this.ribbon_SizeChanged);
            this.ribbon.MouseUp += new System.Windows.Forms.MouseEventHandler(this.ribbon_MouseUp);
            // 
            // ribbon_btnAbout
            // 
            this.ribbon_btnAbout.Caption = "关于程序";
            this.ribbon_btnAbout.Id = 1;
            this.ribbon_btnAbout.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("ribbon_btnAbout.ImageOptions.Image")));
            this.ribbon_btnAbout.Name = "ribbon_btnAbout";
            this.ribbon_btnAbout.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.ribbon_btnAbout_ItemClick);
            // 
            // ribbon_btnWindowList
            // 
            this.ribbon_btnWindowList.Caption = "窗体列表";
            this.ribbon_btnWindowList.Id = 2;
            this.ribbon_btnWindowList.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("ribbon_btnWindowList.ImageOptions.Image")));
            this.ribbon_btnWindowList.Name = "ribbon_btnWindowList";
            // 
            // ribbon_btnSetSkin
            // 
            this.ribbon_btnSetSkin.Caption = "设置皮肤";
            this.ribbon_btnSetSkin.Id = 4;
            this.ribbon_btnSetSkin.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("ribbon_btnSetSkin.ImageOptions.Image")));
            this.ribbon_btnSetSkin.Name = "ribbon_btnSetSkin";
            // 
            // ribbon_btnＨelp
            // 
            this.ribbon_btnＨelp.Caption = "系统帮助";
            this.ribbon_btnＨelp.Enabled = false;
            this.ribbon_btnＨelp.Id = 7;
            this.ribbon_btnＨelp.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("ribbon_btnＨelp.ImageOptions.Image")));
            this.ribbon_btnＨelp.Name = "ribbon_btnＨelp";
            this.ribbon_btnＨelp.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.ribbon_btnＨelp_ItemClick);
            // 
            // ribbon_btnShortCut
            // 
            this.ribbon_btnShortCut.Caption = "设为常用";
            this.ribbon_btnShortCut.Enabled = false;
            this.ribbon_btnShortCut.Id = 18;
            this.ribbon_btnShortCut.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("ribbon_btnShortCut.ImageOptions.Image")));
            this.ribbon_btnShortCut.Name = "ribbon_btnShortCut";
            this.ribbon_btnShortCut.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.ribbon_btnShortCut_ItemClick);
            // 
            // ribbon_btnLan
            // 
            this.ribbon_btnLan.Caption = "设置语言";
            this.ribbon_btnLan.Enabled = false;
            this.ribbon_btnLan.Id = 20;
            this.ribbon_btnLan.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("ribbon_btnLan.ImageOptions.Image")));
            this.ribbon_btnLan.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.ribbon_btnCHT),
            new DevExpress.XtraBars.LinkPersistInfo(this.ribbon_btnCHS),
            new DevExpress.XtraBars.LinkPersistInfo(this.ribbon_btnENG)});
            this.ribbon_btnLan.Name = "ribbon_btnLan";
            // 
            // ribbon_btnCHT
            // 
            this.ribbon_btnCHT.Caption = "繁体";
            this.ribbon_btnCHT.Id = 21;
            this.ribbon_btnCHT.Name = "ribbon_btnCHT";
            this.ribbon_btnCHT.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.ribbon_btnCHT_ItemClick);
            // 
            // ribbon_btnCHS
            // 
            this.ribbon_btnCHS.Caption = "简体";
            this.ribbon_btnCHS.Id = 22;
            this.ribbon_btnCHS.Name = "ribbon_btnCHS";
            this.ribbon_btnCHS.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.ribbon_btnCHS_ItemClick);
            // 
            // ribbon_btnENG
            // 
            this.ribbon_btnENG.Caption = "English";
            this.ribbon_btnENG.Id = 23;
            this.ribbon_btnENG.Name = "ribbon_btnENG";
            this.ribbon_btnENG.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.ribbon_btnENG_ItemClick);
            // 
            // ribbonGallary
            // 
            this.ribbonGallary.Caption = "ribbonGalleryBarItem1";
            this.ribbonGallary.Id = 24;
            this.ribbonGallary.Name = "ribbonGallary";
            this.ribbonGallary.GalleryItemClick += new DevExpress.XtraBars.Ribbon.GalleryItemClickEventHandler(this.ribbonGallary_GalleryItemClick);
            // 
            // ribbon_btnSystemOptions
            // 
            this.ribbon_btnSystemOptions.Caption = "系统选项";
            this.ribbon_btnSystemOptions.Id = 25;
            this.ribbon_btnSystemOptions.Name = "ribbon_btnSystemOptions";
            this.ribbon_btnSystemOptions.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.ribbon_btnSystemOptions_ItemClick);
            // 
            // ribbon_btnUserMgr
            // 
            this.ribbon_btnUserMgr.Caption = "用户管理";
            this.ribbon_btnUserMgr.Id = 26;
            this.ribbon_btnUserMgr.Name = "ribbon_btnUserMgr";
            this.ribbon_btnUserMgr.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.ribbon_btnUserMgr_ItemClick);
            // 
            // ribbon_btnRoleMgr
            // 
            this.ribbon_btnRoleMgr.Caption = "分配权限";
            this.ribbon_btnRoleMgr.Id = 27;
            this.ribbon_btnRoleMgr.Name = "ribbon_btnRoleMgr";
            this.ribbon_btnRoleMgr.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.ribbon_btnRoleMgr_ItemClick);
            // 
            // ribbon_btnSendMsg
            // 
            this.ribbon_btnSendMsg.Caption = "发送消息";
            this.ribbon_btnSendMsg.Id = 28;
            this.ribbon_btnSendMsg.Name = "ribbon_btnSendMsg";
            this.ribbon_btnSendMsg.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.ribbon_btnSendMsg_ItemClick);
            // 
            // btnSetNormal
            // 
            this.btnSetNormal.Caption = "常用功能";
            this.btnSetNormal.Id = 29;
            this.btnSetNormal.Name = "btnSetNormal";
            this.btnSetNormal.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnSetNormal_ItemClick);
            // 
            // btnSetOther
            // 
            this.btnSetOther.Caption = "其它功能";
            this.btnSetOther.Id = 30;
            this.btnSetOther.Name = "btnSetOther";
            this.btnSetOther.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnSetOther_ItemClick);
            // 
            // btnShowTabPageHeader
            // 
            this.btnShowTabPageHeader.Caption = "显示标签";
            this.btnShowTabPageHeader.Id = 31;
            this.btnShowTabPageHeader.Name = "btnShowTabPageHeader";
            this.btnShowTabPageHeader.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnShowTabPageHeader_ItemClick);
            // 
            // btnHideTabPageHeader
            // 
            this.btnHideTabPageHeader.Caption = "隐藏标签";
            this.btnHideTabPageHeader.Id = 32;
            this.btnHideTabPageHeader.Name = "btnHideTabPageHeader";
            this.btnHideTabPageHeader.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnHideTabPageHeader_ItemClick);
            // 
            // btnShowMainMenu
            // 
            this.btnShowMainMenu.Caption = "显示主菜单";
            this.btnShowMainMenu.Id = 33;
            this.btnShowMainMenu.Name = "btnShowMainMenu";
            this.btnShowMainMenu.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnShowMainMenu_ItemClick);
            // 
            // ribbon_PageToolBar
            // 
            this.ribbon_PageToolBar.Groups.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPageGroup[] {
            this.帮助关于,
            this.窗体皮肤,
            this.语言常用});
            this.ribbon_PageToolBar.Name = "ribbon_PageToolBar";
            this.ribbon_PageToolBar.Text = "系统功能";
            // 
            // 帮助关于
            // 
            this.帮助关于.CaptionButtonVisible = DevExpress.Utils.DefaultBoolean.False;
            this.帮助关于.ItemLinks.Add(this.ribbon_btnAbout);
            this.帮助关于.ItemLinks.Add(this.ribbon_btnＨelp);
            this.帮助关于.Name = "帮助关于";
            this.帮助关于.State = DevExpress.XtraBars.Ribbon.RibbonPageGroupState.Expanded;
            this.帮助关于.Text = "关于系统";
            // 
            // 窗体皮肤
            // 
            this.窗体皮肤.CaptionButtonVisible = DevExpress.Utils.DefaultBoolean.False;
            this.窗体皮肤.ItemLinks.Add(this.ribbon_btnWindowList);
            this.窗体皮肤.ItemLinks.Add(this.ribbon_btnSetSkin);
            this.窗体皮肤.Name = "窗体皮肤";
            this.窗体皮肤.State = DevExpress.XtraBars.Ribbon.RibbonPageGroupState.Expanded;
            this.窗体皮肤.Text = "皮肤设置";
            // 
            // 语言常用
            // 
            this.语言常用.CaptionButtonVisible = DevExpress.Utils.DefaultBoolean.False;
            this.语言常用.ItemLinks.Add(this.ribbon_btnShortCut);
            this.语言常用.ItemLinks.Add(this.ribbon_btnLan);
            this.语言常用.Name = "语言常用";
            this.语言常用.State = DevExpress.XtraBars.Ribbon.RibbonPageGroupState.Expanded;
            this.语言常用.Text = "常用设置";
            // 
            // ribbon_PageOther
            // 
            this.ribbon_PageOther.Groups.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPageGroup[] {
            this.ribbonPageGroup1,
            this.ribbonPageGroup2,
            this.ribbonPageGroup3});
            this.ribbon_PageOther.Name = "ribbon_PageOther";
            this.ribbon_PageOther.Text = "其它功能";
            // 
            // ribbonPageGroup1
            // 
            this.ribbonPageGroup1.CaptionButtonVisible = DevExpress.Utils.DefaultBoolean.False;
            this.ribbonPageGroup1.ItemLinks.Add(this.ribbonGallary);
            this.ribbonPageGroup1.Name = "ribbonPageGroup1";
            this.ribbonPageGroup1.Text = "设置皮肤";
            // 
            // ribbonPageGroup2
            // 
            this.ribbonPageGroup2.CaptionButtonVisible = DevExpress.Utils.DefaultBoolean.False;
            this.ribbonPageGroup2.ItemLinks.Add(this.ribbon_btnSystemOptions);
            this.ribbonPageGroup2.ItemLinks.Add(this.ribbon_btnSendMsg);
            this.ribbonPageGroup2.Name = "ribbonPageGroup2";
            this.ribbonPageGroup2.Text = "扩展功能";
            // 
            // ribbonPageGroup3
            // 
            this.ribbonPageGroup3.CaptionButtonVisible = DevExpress.Utils.DefaultBoolean.False;
            this.ribbonPageGroup3.ItemLinks.Add(this.ribbon_btnUserMgr);
            this.ribbonPageGroup3.ItemLinks.Add(this.ribbon_btnRoleMgr);
            this.ribbonPageGroup3.Name = "ribbonPageGroup3";
            this.ribbonPageGroup3.Text = "权限功能";
            // 
            // picLogo
            // 
            this.picLogo.EditValue = global::DRAROVIO.Library.Properties.Resources.cs;
            this.picLogo.Location = new System.Drawing.Point(97, 39);
            this.picLogo.MenuManager = this.barManager1;
            this.picLogo.Name = "picLogo";
            this.picLogo.Properties.AllowFocused = false;
            this.picLogo.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.picLogo.Properties.Appearance.Options.UseBackColor = true;
            this.picLogo.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.picLogo.Properties.ReadOnly = true;
            this.picLogo.Size = new System.Drawing.Size(123, 34);
            this.picLogo.TabIndex = 16;
            this.picLogo.Visible = false;
            // 
            // popToolBar
            // 
            this.popToolBar.ItemLinks.Add(this.btnSetNormal);
            this.popToolBar.ItemLinks.Add(this.btnSetOther);
            this.popToolBar.ItemLinks.Add(this.btnShowTabPageHeader);
            this.popToolBar.ItemLinks.Add(this.btnHideTabPageHeader);
            this.popToolBar.ItemLinks.Add(this.btnShowMainMenu);
            this.popToolBar.Name = "popToolBar";
            this.popToolBar.Ribbon = this.ribbon;
            // 
            // popupMenu1
            // 
            this.popupMenu1.Manager = this.barManager1;
            this.popupMenu1.Name = "popupMenu1";
            // 
            // pnlQuickSearch
            // 
            this.pnlQuickSearch.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.pnlQuickSearch.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.pnlQuickSearch.Appearance.Font = new System.Drawing.Font("微软雅黑", 8.25F);
            this.pnlQuickSearch.Appearance.Options.UseBackColor = true;
            this.pnlQuickSearch.Appearance.Options.UseFont = true;
            this.pnlQuickSearch.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.pnlQuickSearch.Controls.Add(this.pictureBox2);
            this.pnlQuickSearch.Controls.Add(this.btnUserCustomParam);
            this.pnlQuickSearch.Controls.Add(this.labelControl1);
            this.pnlQuickSearch.Controls.Add(this.picLogo);
            this.pnlQuickSearch.Controls.Add(this.pictureBox1);
            this.pnlQuickSearch.Controls.Add(this.txtCommand);
            this.pnlQuickSearch.Location = new System.Drawing.Point(858, 82);
            this.pnlQuickSearch.Name = "pnlQuickSearch";
            this.pnlQuickSearch.Size = new System.Drawing.Size(240, 81);
            this.pnlQuickSearch.TabIndex = 23;
            this.pnlQuickSearch.Visible = false;
            // 
            // pictureBox2
            // 
            this.pictureBox2.Image = global::DRAROVIO.Library.Properties.Resources.CustomizeGrid_16x16;
            this.pictureBox2.Location = new System.Drawing.Point(12, 48);
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.Size = new System.Drawing.Size(16, 16);
            this.pictureBox2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pictureBox2.TabIndex = 19;
            this.pictureBox2.TabStop = false;
            this.pictureBox2.Visible = false;
            // 
            // btnUserCustomParam
            // 
            this.btnUserCustomParam.AutoSize = true;
            this.btnUserCustomParam.Font = new System.Drawing.Font("微软雅黑", 10F, System.Drawing.FontStyle.Bold);
            this.btnUserCustomParam.LinkColor = System.Drawing.Color.SteelBlue;
            this.btnUserCustomParam.Location = new System.Drawing.Point(29, 45);
            this.btnUserCustomParam.Name = "btnUserCustomParam";
            this.btnUserCustomParam.Size = new System.Drawing.Size(65, 19);
            this.btnUserCustomParam.TabIndex = 18;
            this.btnUserCustomParam.TabStop = true;
            this.btnUserCustomParam.Text = "我的设置";
            this.btnUserCustomParam.Visible = false;
            this.btnUserCustomParam.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.btnUserCustomParam_LinkClicked);
            // 
            // labelControl1
            // 
            this.labelControl1.Location = new System.Drawing.Point(38, 17);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(60, 14);
            this.labelControl1.TabIndex = 17;
            this.labelControl1.Text = "快速命令：";
            this.labelControl1.Visible = false;
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = global::DRAROVIO.Library.Properties.Resources.command_prompt_24px_1082683_easyicon_net;
            this.pictureBox1.Location = new System.Drawing.Point(9, 13);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(24, 24);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pictureBox1.TabIndex = 2;
            this.pictureBox1.TabStop = false;
            this.pictureBox1.Visible = false;
            // 
            // txtCommand
            // 
            this.txtCommand.Location = new System.Drawing.Point(102, 12);
            this.txtCommand.MenuManager = this.barManager1;
            this.txtCommand.Name = "txtCommand";
            this.txtCommand.Properties.Appearance.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.txtCommand.Properties.Appearance.Options.UseFont = true;
            this.txtCommand.Properties.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtCommand.Properties.NullValuePrompt = "输入命令，按回车";
            this.txtCommand.Size = new System.Drawing.Size(113, 24);
            this.txtCommand.TabIndex = 0;
            this.txtCommand.Visible = false;
            this.txtCommand.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtCommand_KeyDown);
            // 
            // frmMain
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(1109, 631);
            this.Controls.Add(this.pnlQuickSearch);
            this.Controls.Add(this.dockPanel1);
            this.Controls.Add(this.ribbon);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.IconOptions.Icon = ((System.Drawing.Icon)(resources.GetObject("frmMain.IconOptions.Icon")));
            this.IsMdiContainer = true;
            this.KeyPreview = false;
            this.Name = "frmMain";
            this.Text = "星河软件";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmMain_FormClosing);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.frmMain_FormClosed);
            this.Load += new System.EventHandler(this.frmMain_Load);
            this.SizeChanged += new System.EventHandler(this.frmMain_SizeChanged);
            ((System.ComponentModel.ISupportInitialize)(this.xtraTabbedMdiManager1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.barAndDockingController1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dockManager1)).EndInit();
            this.dockPanel1.ResumeLayout(false);
            this.dockPanel1_Container.ResumeLayout(false);
            this.xtraScrollableControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.navBarControl1)).EndInit();
            this.menuNavStyle.ResumeLayout(false);
            this.menuStripCloseForm.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ribbon)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picLogo.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.popToolBar)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenu1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pnlQuickSearch)).EndInit();
            this.pnlQuickSearch.ResumeLayout(false);
            this.pnlQuickSearch.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCommand.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private DevExpress.XtraTabbedMdi.XtraTabbedMdiManager xtraTabbedMdiManager1;
        private System.Windows.Forms.ImageList ilSmall16;
        private DevExpress.XtraBars.BarAndDockingController barAndDockingController1;
        private DevExpress.XtraBars.Docking.DockPanel dockPanel1;
        private DevExpress.XtraBars.Docking.ControlContainer dockPanel1_Container;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarManager barManager1;
        private DevExpress.XtraBars.Bar barMainMenu;
        private DevExpress.XtraBars.Bar bar3;
        private DevExpress.XtraBars.Docking.DockManager dockManager1;
        private DevExpress.XtraBars.BarSubItem barSubItem2;
        private DevExpress.XtraBars.BarSubItem barSubItem3;
        private DevExpress.XtraBars.BarStaticItem lblCopyRights;
        private DevExpress.XtraBars.BarButtonItem btnAbout;
        private DevExpress.XtraNavBar.NavBarControl navBarControl1;
        private DevExpress.XtraBars.BarButtonItem menuDeveloper;
        private DevExpress.XtraBars.BarButtonItem btnRefreshCache;
        private DevExpress.XtraBars.BarStaticItem barDataSet;
        private DevExpress.XtraBars.BarButtonItem btnCompany;
        private System.Windows.Forms.ContextMenuStrip menuStripCloseForm;
        private System.Windows.Forms.ToolStripMenuItem menuCloseThis;
        private System.Windows.Forms.ToolStripMenuItem menuCloseAll;
        private DevExpress.XtraBars.BarButtonItem btnMessagePrompt;
        private System.Windows.Forms.Timer timerMessage;
        private System.Windows.Forms.Timer timerTick;
        private DevExpress.XtraBars.BarStaticItem lbSystemMSG;
        private DevExpress.XtraBars.Ribbon.RibbonControl ribbon;
        private DevExpress.XtraBars.BarButtonItem ribbon_btnAbout;
        private DevExpress.XtraBars.BarMdiChildrenListItem ribbon_btnWindowList;
        private DevExpress.XtraBars.BarLinkContainerItem ribbon_btnSetSkin;
        private DevExpress.XtraBars.BarButtonItem ribbon_btnＨelp;
        private DevExpress.XtraBars.Ribbon.RibbonPage ribbon_PageToolBar;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup 帮助关于;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup 窗体皮肤;
        private DevExpress.XtraBars.Ribbon.RibbonPage ribbon_PageOther;
        private DevExpress.XtraBars.BarButtonItem ribbon_btnShortCut;
        private DevExpress.XtraBars.BarLinkContainerItem ribbon_btnLan;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup 语言常用;
        private DevExpress.XtraEditors.PictureEdit picLogo;
        private DevExpress.XtraBars.BarButtonItem ribbon_btnCHT;
        private DevExpress.XtraBars.BarButtonItem ribbon_btnCHS;
        private DevExpress.XtraBars.BarButtonItem ribbon_btnENG;
        private DevExpress.XtraBars.RibbonGalleryBarItem ribbonGallary;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup1;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup2;
        private DevExpress.XtraBars.BarButtonItem ribbon_btnSystemOptions;
        private DevExpress.XtraBars.BarButtonItem ribbon_btnUserMgr;
        private DevExpress.XtraBars.BarButtonItem ribbon_btnRoleMgr;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup3;
        private DevExpress.XtraBars.BarButtonItem ribbon_btnSendMsg;
        private DevExpress.XtraBars.BarButtonItem btnSetNormal;
        private DevExpress.XtraBars.BarButtonItem btnSetOther;
        private DevExpress.XtraBars.PopupMenu popToolBar;
        private DevExpress.XtraBars.BarButtonItem btnShowTabPageHeader;
        private DevExpress.XtraBars.BarButtonItem btnHideTabPageHeader;
        private DevExpress.XtraBars.BarLinkContainerItem btnBridgeType;
        private DevExpress.XtraBars.BarCheckItem btnBridgeADO;
        private DevExpress.XtraBars.BarCheckItem btnBridgeWinSvc;
        private DevExpress.XtraBars.BarLinkContainerItem btnLoginInfo;
        private DevExpress.XtraBars.PopupMenu popupMenu1;
        private DevExpress.XtraBars.BarButtonItem btnLogOut;
        private DevExpress.XtraBars.BarButtonItem btnLockUI;
        private DevExpress.XtraBars.BarButtonItem btnExit;
        protected System.Windows.Forms.ImageList ilModuleIcon32;
        private DevExpress.XtraBars.BarButtonItem btnShowMainMenu;
        private DevExpress.XtraEditors.PanelControl pnlQuickSearch;
        private System.Windows.Forms.PictureBox pictureBox1;
        private DevExpress.XtraEditors.TextEdit txtCommand;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.XtraScrollableControl xtraScrollableControl1;
        private System.Windows.Forms.ContextMenuStrip menuNavStyle;
        private System.Windows.Forms.ToolStripMenuItem menuNavStyleList;
        private System.Windows.Forms.ToolStripMenuItem menuNavStyleTree;
        private System.Windows.Forms.PictureBox pictureBox2;
        private System.Windows.Forms.LinkLabel btnUserCustomParam;
    }
}
