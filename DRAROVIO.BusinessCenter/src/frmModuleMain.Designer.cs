namespace DRAROVIO.BusinessCenter
{
    partial class frmModuleMain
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmModuleMain));
            this.menuStripMain = new System.Windows.Forms.MenuStrip();
            this.menuMainBusinessCenter = new System.Windows.Forms.ToolStripMenuItem();
            this.menuCustomerColor = new System.Windows.Forms.ToolStripMenuItem();
            this.menuDyePlane = new System.Windows.Forms.ToolStripMenuItem();
            this.menuPlaneSI = new System.Windows.Forms.ToolStripMenuItem();
            this.menuSO = new System.Windows.Forms.ToolStripMenuItem();
            this.menuSI = new System.Windows.Forms.ToolStripMenuItem();
            this.menuTransfer = new System.Windows.Forms.ToolStripMenuItem();
            this.menuReturnBack = new System.Windows.Forms.ToolStripMenuItem();
            this.menuDyeSI = new System.Windows.Forms.ToolStripMenuItem();
            this.menuInventory = new System.Windows.Forms.ToolStripMenuItem();
            this.menuFinance = new System.Windows.Forms.ToolStripMenuItem();
            this.menuFinanceReport = new System.Windows.Forms.ToolStripMenuItem();
            this.menuCustomerDyeRI = new System.Windows.Forms.ToolStripMenuItem();
            this.menuCustomerRI = new System.Windows.Forms.ToolStripMenuItem();
            this.menuDyeCount = new System.Windows.Forms.ToolStripMenuItem();
            this.menuST = new System.Windows.Forms.ToolStripMenuItem();
            this.menuCustomerRIList = new System.Windows.Forms.ToolStripMenuItem();
            this.menuReportPODetail = new System.Windows.Forms.ToolStripMenuItem();
            this.menuReportSODetail = new System.Windows.Forms.ToolStripMenuItem();
            this.menuReportTransferDetail = new System.Windows.Forms.ToolStripMenuItem();
            this.menuOrder = new System.Windows.Forms.ToolStripMenuItem();
            this.menuReportCustomerOrder = new System.Windows.Forms.ToolStripMenuItem();
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.flowLayoutPanel2 = new System.Windows.Forms.FlowLayoutPanel();
            this.btnCustomerColor = new DevExpress.XtraEditors.SimpleButton();
            this.btnDyePlane = new DevExpress.XtraEditors.SimpleButton();
            this.btnPlaneSI = new DevExpress.XtraEditors.SimpleButton();
            this.btnSO = new DevExpress.XtraEditors.SimpleButton();
            this.btnSI = new DevExpress.XtraEditors.SimpleButton();
            this.btnTransfer = new DevExpress.XtraEditors.SimpleButton();
            this.btnDyeSI = new DevExpress.XtraEditors.SimpleButton();
            this.btnReturnBack = new DevExpress.XtraEditors.SimpleButton();
            this.btnCustomerRIlist = new DevExpress.XtraEditors.SimpleButton();
            this.btnST = new DevExpress.XtraEditors.SimpleButton();
            this.btnDyeCount = new DevExpress.XtraEditors.SimpleButton();
            this.btnCustomerRI = new DevExpress.XtraEditors.SimpleButton();
            this.btnCustomerDyeRI = new DevExpress.XtraEditors.SimpleButton();
            this.btnFinanceReport = new DevExpress.XtraEditors.SimpleButton();
            this.btnFinance = new DevExpress.XtraEditors.SimpleButton();
            this.btnInventory = new DevExpress.XtraEditors.SimpleButton();
            this.btnReportPODetail = new DevExpress.XtraEditors.SimpleButton();
            this.btnReportSODetail = new DevExpress.XtraEditors.SimpleButton();
            this.btnReportTransferDetail = new DevExpress.XtraEditors.SimpleButton();
            this.btnOrder = new DevExpress.XtraEditors.SimpleButton();
            this.btnReportCustomerOrder = new DevExpress.XtraEditors.SimpleButton();
            this.btnPack = new DevExpress.XtraEditors.SimpleButton();
            this.menuPack = new System.Windows.Forms.ToolStripMenuItem();
            ((System.ComponentModel.ISupportInitialize)(this.pnlContainer)).BeginInit();
            this.pnlContainer.SuspendLayout();
            this.menuStripMain.SuspendLayout();
            this.flowLayoutPanel1.SuspendLayout();
            this.flowLayoutPanel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // ilReports
            // 
            this.ilReports.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("ilReports.ImageStream")));
            this.ilReports.Images.SetKeyName(0, "16_ArrayWhite.bmp");
            // 
            // pnlContainer
            // 
            this.pnlContainer.Controls.Add(this.flowLayoutPanel1);
            this.pnlContainer.Controls.Add(this.menuStripMain);
            this.pnlContainer.Size = new System.Drawing.Size(853, 397);
            this.pnlContainer.Controls.SetChildIndex(this.menuStripMain, 0);
            this.pnlContainer.Controls.SetChildIndex(this.lbVersion, 0);
            this.pnlContainer.Controls.SetChildIndex(this.flowLayoutPanel1, 0);
            // 
            // lbVersion
            // 
            this.lbVersion.Appearance.ForeColor = System.Drawing.Color.SteelBlue;
            this.lbVersion.Appearance.Options.UseForeColor = true;
            this.lbVersion.Appearance.Options.UseTextOptions = true;
            this.lbVersion.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lbVersion.Size = new System.Drawing.Size(849, 19);
            // 
            // DefaultLookAndFeel
            // 
            this.DefaultLookAndFeel.LookAndFeel.SkinName = "";
            // 
            // menuStripMain
            // 
            this.menuStripMain.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuMainBusinessCenter});
            this.menuStripMain.Location = new System.Drawing.Point(2, 2);
            this.menuStripMain.Name = "menuStripMain";
            this.menuStripMain.Size = new System.Drawing.Size(849, 25);
            this.menuStripMain.TabIndex = 0;
            this.menuStripMain.Visible = false;
            // 
            // menuMainBusinessCenter
            // 
            this.menuMainBusinessCenter.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuCustomerColor,
            this.menuDyePlane,
            this.menuPlaneSI,
            this.menuSO,
            this.menuSI,
            this.menuTransfer,
            this.menuReturnBack,
            this.menuDyeSI,
            this.menuInventory,
            this.menuFinance,
            this.menuFinanceReport,
            this.menuCustomerDyeRI,
            this.menuCustomerRI,
            this.menuDyeCount,
            this.menuST,
            this.menuCustomerRIList,
            this.menuReportPODetail,
            this.menuReportSODetail,
            this.menuReportTransferDetail,
            this.menuOrder,
            this.menuReportCustomerOrder,
            this.menuPack});
            this.menuMainBusinessCenter.Name = "menuMainBusinessCenter";
            this.menuMainBusinessCenter.Size = new System.Drawing.Size(68, 21);
            this.menuMainBusinessCenter.Text = "业务中心";
            // 
            // menuCustomerColor
            // 
            this.menuCustomerColor.Name = "menuCustomerColor";
            this.menuCustomerColor.Size = new System.Drawing.Size(180, 22);
            this.menuCustomerColor.Text = "染色配方";
            this.menuCustomerColor.Click += new System.EventHandler(this.menuCustomerColor_Click);
            // 
            // menuDyePlane
            // 
            this.menuDyePlane.Name = "menuDyePlane";
            this.menuDyePlane.Size = new System.Drawing.Size(180, 22);
            this.menuDyePlane.Text = "排缸管理";
            this.menuDyePlane.Click += new System.EventHandler(this.menuDyePlane_Click);
            // 
            // menuPlaneSI
            // 
            this.menuPlaneSI.Name = "menuPlaneSI";
            this.menuPlaneSI.Size = new System.Drawing.Size(180, 22);
            this.menuPlaneSI.Text = "出库确认";
            this.menuPlaneSI.Click += new System.EventHandler(this.menuPlaneSI_Click);
            // 
            // menuSO
            // 
            this.menuSO.Name = "menuSO";
            this.menuSO.Size = new System.Drawing.Size(180, 22);
            this.menuSO.Text = "出库单";
            this.menuSO.Click += new System.EventHandler(this.menuSO_Click);
            // 
            // menuSI
            // 
            this.menuSI.Name = "menuSI";
            this.menuSI.Size = new System.Drawing.Size(180, 22);
            this.menuSI.Text = "入库单";
            this.menuSI.Click += new System.EventHandler(this.menuSI_Click);
            // 
            // menuTransfer
            // 
            this.menuTransfer.Name = "menuTransfer";
            this.menuTransfer.Size = new System.Drawing.Size(180, 22);
            this.menuTransfer.Text = "调拨单";
            this.menuTransfer.Click += new System.EventHandler(this.menuTransfer_Click);
            // 
            // menuReturnBack
            // 
            this.menuReturnBack.Name = "menuReturnBack";
            this.menuReturnBack.Size = new System.Drawing.Size(180, 22);
            this.menuReturnBack.Text = "次品回收";
            this.menuReturnBack.Click += new System.EventHandler(this.menuReturnBack_Click);
            // 
            // menuDyeSI
            // 
            this.menuDyeSI.Name = "menuDyeSI";
            this.menuDyeSI.Size = new System.Drawing.Size(180, 22);
            this.menuDyeSI.Text = "染料入库";
            this.menuDyeSI.Click += new System.EventHandler(this.mneuDyeSI_Click);
            // 
            // menuInventory
            // 
            this.menuInventory.Name = "menuInventory";
            this.menuInventory.Size = new System.Drawing.Size(180, 22);
            this.menuInventory.Text = "成品盘点单";
            this.menuInventory.Click += new System.EventHandler(this.menuInventory_Click);
            // 
            // menuFinance
            // 
            this.menuFinance.Name = "menuFinance";
            this.menuFinance.Size = new System.Drawing.Size(180, 22);
            this.menuFinance.Text = "财务收款";
            this.menuFinance.Click += new System.EventHandler(this.btnFinance_Click);
            // 
            // menuFinanceReport
            // 
            this.menuFinanceReport.Name = "menuFinanceReport";
            this.menuFinanceReport.Size = new System.Drawing.Size(180, 22);
            this.menuFinanceReport.Text = "财务报表";
            this.menuFinanceReport.Click += new System.EventHandler(this.menuFinanceReport_Click);
            // 
            // menuCustomerDyeRI
            // 
            this.menuCustomerDyeRI.Name = "menuCustomerDyeRI";
            this.menuCustomerDyeRI.Size = new System.Drawing.Size(180, 22);
            this.menuCustomerDyeRI.Text = "未发货情况";
            this.menuCustomerDyeRI.Click += new System.EventHandler(this.menuCustomerDyeRI_Click);
            // 
            // menuCustomerRI
            // 
            this.menuCustomerRI.Name = "menuCustomerRI";
            this.menuCustomerRI.Size = new System.Drawing.Size(180, 22);
            this.menuCustomerRI.Text = "客户库存";
            this.menuCustomerRI.Click += new System.EventHandler(this.menuCustomerRI_Click);
            // 
            // menuDyeCount
            // 
            this.menuDyeCount.Name = "menuDyeCount";
            this.menuDyeCount.Size = new System.Drawing.Size(180, 22);
            this.menuDyeCount.Text = "染料统计";
            this.menuDyeCount.Visible = false;
            this.menuDyeCount.Click += new System.EventHandler(this.menuDyeCount_Click);
            // 
            // menuST
            // 
            this.menuST.Name = "menuST";
            this.menuST.Size = new System.Drawing.Size(180, 22);
            this.menuST.Text = "客户库存盘点";
            this.menuST.Click += new System.EventHandler(this.menuST_Click);
            // 
            // menuCustomerRIList
            // 
            this.menuCustomerRIList.Name = "menuCustomerRIList";
            this.menuCustomerRIList.Size = new System.Drawing.Size(180, 22);
            this.menuCustomerRIList.Text = "客户库存明细";
            this.menuCustomerRIList.Click += new System.EventHandler(this.menuCustomerRIList_Click);
            // 
            // menuReportPODetail
            // 
            this.menuReportPODetail.Name = "menuReportPODetail";
            this.menuReportPODetail.Size = new System.Drawing.Size(180, 22);
            this.menuReportPODetail.Text = "入库明细报表";
            this.menuReportPODetail.Click += new System.EventHandler(this.menuReportPODetail_Click);
            // 
            // menuReportSODetail
            // 
            this.menuReportSODetail.Name = "menuReportSODetail";
            this.menuReportSODetail.Size = new System.Drawing.Size(180, 22);
            this.menuReportSODetail.Text = "出库明细报表";
            this.menuReportSODetail.Click += new System.EventHandler(this.menuReportSODetail_Click);
            // 
            // menuReportTransferDetail
            // 
            this.menuReportTransferDetail.Name = "menuReportTransferDetail";
            this.menuReportTransferDetail.Size = new System.Drawing.Size(180, 22);
            this.menuReportTransferDetail.Text = "调拨明细报表";
            this.menuReportTransferDetail.Click += new System.EventHandler(this.menuReportTransferDetail_Click);
            // 
            // menuOrder
            // 
            this.menuOrder.Name = "menuOrder";
            this.menuOrder.Size = new System.Drawing.Size(180, 22);
            this.menuOrder.Text = "客户订单";
            this.menuOrder.Click += new System.EventHandler(this.menuOrder_Click);
            // 
            // menuReportCustomerOrder
            // 
            this.menuReportCustomerOrder.Name = "menuReportCustomerOrder";
            this.menuReportCustomerOrder.Size = new System.Drawing.Size(180, 22);
            this.menuReportCustomerOrder.Text = "生产进度";
            this.menuReportCustomerOrder.Click += new System.EventHandler(this.menuReportCustomerOrder_Click);
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.Controls.Add(this.flowLayoutPanel2);
            this.flowLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flowLayoutPanel1.Location = new System.Drawing.Point(2, 2);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Padding = new System.Windows.Forms.Padding(5);
            this.flowLayoutPanel1.Size = new System.Drawing.Size(849, 374);
            this.flowLayoutPanel1.TabIndex = 165;
            // 
            // flowLayoutPanel2
            // 
            this.flowLayoutPanel2.Controls.Add(this.btnCustomerColor);
            this.flowLayoutPanel2.Controls.Add(this.btnDyePlane);
            this.flowLayoutPanel2.Controls.Add(this.btnPlaneSI);
            this.flowLayoutPanel2.Controls.Add(this.btnSO);
            this.flowLayoutPanel2.Controls.Add(this.btnSI);
            this.flowLayoutPanel2.Controls.Add(this.btnTransfer);
            this.flowLayoutPanel2.Controls.Add(this.btnDyeSI);
            this.flowLayoutPanel2.Controls.Add(this.btnReturnBack);
            this.flowLayoutPanel2.Controls.Add(this.btnCustomerRIlist);
            this.flowLayoutPanel2.Controls.Add(this.btnST);
            this.flowLayoutPanel2.Controls.Add(this.btnDyeCount);
            this.flowLayoutPanel2.Controls.Add(this.btnCustomerRI);
            this.flowLayoutPanel2.Controls.Add(this.btnCustomerDyeRI);
            this.flowLayoutPanel2.Controls.Add(this.btnFinanceReport);
            this.flowLayoutPanel2.Controls.Add(this.btnFinance);
            this.flowLayoutPanel2.Controls.Add(this.btnInventory);
            this.flowLayoutPanel2.Controls.Add(this.btnReportPODetail);
            this.flowLayoutPanel2.Controls.Add(this.btnReportSODetail);
            this.flowLayoutPanel2.Controls.Add(this.btnReportTransferDetail);
            this.flowLayoutPanel2.Controls.Add(this.btnOrder);
            this.flowLayoutPanel2.Controls.Add(this.btnReportCustomerOrder);
            this.flowLayoutPanel2.Controls.Add(this.btnPack);
            this.flowLayoutPanel2.Location = new System.Drawing.Point(8, 8);
            this.flowLayoutPanel2.Name = "flowLayoutPanel2";
            this.flowLayoutPanel2.Size = new System.Drawing.Size(818, 342);
            this.flowLayoutPanel2.TabIndex = 16;
            // 
            // btnCustomerColor
            // 
            this.btnCustomerColor.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.HotFlat;
            this.btnCustomerColor.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.TopCenter;
            this.btnCustomerColor.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("btnCustomerColor.ImageOptions.SvgImage")));
            this.btnCustomerColor.Location = new System.Drawing.Point(3, 3);
            this.btnCustomerColor.Name = "btnCustomerColor";
            this.btnCustomerColor.Padding = new System.Windows.Forms.Padding(10);
            this.btnCustomerColor.Size = new System.Drawing.Size(138, 60);
            this.btnCustomerColor.TabIndex = 0;
            this.btnCustomerColor.Text = "染色配方";
            this.btnCustomerColor.Click += new System.EventHandler(this.menuCustomerColor_Click);
            // 
            // btnDyePlane
            // 
            this.btnDyePlane.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.HotFlat;
            this.btnDyePlane.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.TopCenter;
            this.btnDyePlane.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("btnDyePlane.ImageOptions.SvgImage")));
            this.btnDyePlane.Location = new System.Drawing.Point(147, 3);
            this.btnDyePlane.Name = "btnDyePlane";
            this.btnDyePlane.Padding = new System.Windows.Forms.Padding(10);
            this.btnDyePlane.Size = new System.Drawing.Size(138, 60);
            this.btnDyePlane.TabIndex = 1;
            this.btnDyePlane.Text = "排缸管理";
            this.btnDyePlane.Click += new System.EventHandler(this.menuDyePlane_Click);
            // 
            // btnPlaneSI
            // 
            this.btnPlaneSI.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.HotFlat;
            this.btnPlaneSI.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.TopCenter;
            this.btnPlaneSI.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("btnPlaneSI.ImageOptions.SvgImage")));
            this.btnPlaneSI.Location = new System.Drawing.Point(291, 3);
            this.btnPlaneSI.Name = "btnPlaneSI";
            this.btnPlaneSI.Padding = new System.Windows.Forms.Padding(10);
            this.btnPlaneSI.Size = new System.Drawing.Size(138, 60);
            this.btnPlaneSI.TabIndex = 2;
            this.btnPlaneSI.Text = "出库确认";
            this.btnPlaneSI.Click += new System.EventHandler(this.menuPlaneSI_Click);
            // 
            // btnSO
            // 
            this.btnSO.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.HotFlat;
            this.btnSO.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.TopCenter;
            this.btnSO.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("btnSO.ImageOptions.SvgImage")));
            this.btnSO.Location = new System.Drawing.Point(435, 3);
            this.btnSO.Name = "btnSO";
            this.btnSO.Padding = new System.Windows.Forms.Padding(10);
            this.btnSO.Size = new System.Drawing.Size(138, 60);
            this.btnSO.TabIndex = 3;
            this.btnSO.Text = "出库单";
            this.btnSO.Click += new System.EventHandler(this.menuSO_Click);
            // 
            // btnSI
            // 
            this.btnSI.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.HotFlat;
            this.btnSI.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.TopCenter;
            this.btnSI.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("btnSI.ImageOptions.SvgImage")));
            this.btnSI.Location = new System.Drawing.Point(579, 3);
            this.btnSI.Name = "btnSI";
            this.btnSI.Padding = new System.Windows.Forms.Padding(10);
            this.btnSI.Size = new System.Drawing.Size(138, 60);
            this.btnSI.TabIndex = 4;
            this.btnSI.Text = "入库单";
            this.btnSI.Click += new System.EventHandler(this.menuSI_Click);
            // 
            // btnTransfer
            // 
            this.btnTransfer.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.HotFlat;
            this.btnTransfer.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.TopCenter;
            this.btnTransfer.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("btnTransfer.ImageOptions.SvgImage")));
            this.btnTransfer.Location = new System.Drawing.Point(3, 69);
            this.btnTransfer.Name = "btnTransfer";
            this.btnTransfer.Padding = new System.Windows.Forms.Padding(10);
            this.btnTransfer.Size = new System.Drawing.Size(138, 60);
            this.btnTransfer.TabIndex = 5;
            this.btnTransfer.Text = "调拨单";
            this.btnTransfer.Click += new System.EventHandler(this.menuTransfer_Click);
            // 
            // btnDyeSI
            // 
            this.btnDyeSI.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.HotFlat;
            this.btnDyeSI.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.TopCenter;
            this.btnDyeSI.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("btnDyeSI.ImageOptions.SvgImage")));
            this.btnDyeSI.Location = new System.Drawing.Point(147, 69);
            this.btnDyeSI.Name = "btnDyeSI";
            this.btnDyeSI.Padding = new System.Windows.Forms.Padding(10);
            this.btnDyeSI.Size = new System.Drawing.Size(138, 60);
            this.btnDyeSI.TabIndex = 7;
            this.btnDyeSI.Text = "染料入库";
            this.btnDyeSI.Click += new System.EventHandler(this.mneuDyeSI_Click);
            // 
            // btnReturnBack
            // 
            this.btnReturnBack.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.HotFlat;
            this.btnReturnBack.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.TopCenter;
            this.btnReturnBack.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("btnReturnBack.ImageOptions.SvgImage")));
            this.btnReturnBack.Location = new System.Drawing.Point(291, 69);
            this.btnReturnBack.Name = "btnReturnBack";
            this.btnReturnBack.Padding = new System.Windows.Forms.Padding(10);
            this.btnReturnBack.Size = new System.Drawing.Size(138, 60);
            this.btnReturnBack.TabIndex = 6;
            this.btnReturnBack.Text = "次品回收";
            this.btnReturnBack.Click += new System.EventHandler(this.menuReturnBack_Click);
            // 
            // btnCustomerRIlist
            // 
            this.btnCustomerRIlist.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.HotFlat;
            this.btnCustomerRIlist.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.TopCenter;
            this.btnCustomerRIlist.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("btnCustomerRIlist.ImageOptions.SvgImage")));
            this.btnCustomerRIlist.Location = new System.Drawing.Point(435, 69);
            this.btnCustomerRIlist.Name = "btnCustomerRIlist";
            this.btnCustomerRIlist.Padding = new System.Windows.Forms.Padding(10);
            this.btnCustomerRIlist.Size = new System.Drawing.Size(138, 60);
            this.btnCustomerRIlist.TabIndex = 15;
            this.btnCustomerRIlist.Text = "客户库存明细";
            this.btnCustomerRIlist.Visible = false;
            this.btnCustomerRIlist.Click += new System.EventHandler(this.menuCustomerRIList_Click);
            // 
            // btnST
            // 
            this.btnST.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.HotFlat;
            this.btnST.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.TopCenter;
            this.btnST.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("btnST.ImageOptions.SvgImage")));
            this.btnST.Location = new System.Drawing.Point(579, 69);
            this.btnST.Name = "btnST";
            this.btnST.Padding = new System.Windows.Forms.Padding(10);
            this.btnST.Size = new System.Drawing.Size(138, 60);
            this.btnST.TabIndex = 14;
            this.btnST.Text = "客户库存盘点";
            this.btnST.Visible = false;
            this.btnST.Click += new System.EventHandler(this.menuST_Click);
            // 
            // btnDyeCount
            // 
            this.btnDyeCount.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.HotFlat;
            this.btnDyeCount.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.TopCenter;
            this.btnDyeCount.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("btnDyeCount.ImageOptions.SvgImage")));
            this.btnDyeCount.Location = new System.Drawing.Point(3, 135);
            this.btnDyeCount.Name = "btnDyeCount";
            this.btnDyeCount.Padding = new System.Windows.Forms.Padding(10);
            this.btnDyeCount.Size = new System.Drawing.Size(138, 60);
            this.btnDyeCount.TabIndex = 12;
            this.btnDyeCount.Text = "染料统计";
            this.btnDyeCount.Visible = false;
            this.btnDyeCount.Click += new System.EventHandler(this.menuDyeCount_Click);
            // 
            // btnCustomerRI
            // 
            this.btnCustomerRI.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.HotFlat;
            this.btnCustomerRI.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.TopCenter;
            this.btnCustomerRI.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("btnCustomerRI.ImageOptions.SvgImage")));
            this.btnCustomerRI.Location = new System.Drawing.Point(147, 135);
            this.btnCustomerRI.Name = "btnCustomerRI";
            this.btnCustomerRI.Padding = new System.Windows.Forms.Padding(10);
            this.btnCustomerRI.Size = new System.Drawing.Size(138, 60);
            this.btnCustomerRI.TabIndex = 11;
            this.btnCustomerRI.Text = "客户库存";
            this.btnCustomerRI.Click += new System.EventHandler(this.menuCustomerRI_Click);
            // 
            // btnCustomerDyeRI
            // 
            this.btnCustomerDyeRI.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.HotFlat;
            this.btnCustomerDyeRI.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.TopCenter;
            this.btnCustomerDyeRI.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("btnCustomerDyeRI.ImageOptions.SvgImage")));
            this.btnCustomerDyeRI.Location = new System.Drawing.Point(291, 135);
            this.btnCustomerDyeRI.Name = "btnCustomerDyeRI";
            this.btnCustomerDyeRI.Padding = new System.Windows.Forms.Padding(10);
            this.btnCustomerDyeRI.Size = new System.Drawing.Size(138, 60);
            this.btnCustomerDyeRI.TabIndex = 10;
            this.btnCustomerDyeRI.Text = "未发货情况";
            this.btnCustomerDyeRI.Click += new System.EventHandler(this.menuCustomerDyeRI_Click);
            // 
            // btnFinanceReport
            // 
            this.btnFinanceReport.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.HotFlat;
            this.btnFinanceReport.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.TopCenter;
            this.btnFinanceReport.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("btnFinanceReport.ImageOptions.SvgImage")));
            this.btnFinanceReport.Location = new System.Drawing.Point(435, 135);
            this.btnFinanceReport.Name = "btnFinanceReport";
            this.btnFinanceReport.Padding = new System.Windows.Forms.Padding(10);
            this.btnFinanceReport.Size = new System.Drawing.Size(138, 60);
            this.btnFinanceReport.TabIndex = 9;
            this.btnFinanceReport.Text = "财务报表";
            this.btnFinanceReport.Click += new System.EventHandler(this.menuFinanceReport_Click);
            // 
            // btnFinance
            // 
            this.btnFinance.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.HotFlat;
            this.btnFinance.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.TopCenter;
            this.btnFinance.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("btnFinance.ImageOptions.SvgImage")));
            this.btnFinance.Location = new System.Drawing.Point(579, 135);
            this.btnFinance.Name = "btnFinance";
            this.btnFinance.Padding = new System.Windows.Forms.Padding(10);
            this.btnFinance.Size = new System.Drawing.Size(138, 60);
            this.btnFinance.TabIndex = 8;
            this.btnFinance.Text = "财务收款";
            this.btnFinance.Click += new System.EventHandler(this.btnFinance_Click);
            // 
            // btnInventory
            // 
            this.btnInventory.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.HotFlat;
            this.btnInventory.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.TopCenter;
            this.btnInventory.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("btnInventory.ImageOptions.SvgImage")));
            this.btnInventory.Location = new System.Drawing.Point(3, 201);
            this.btnInventory.Name = "btnInventory";
            this.btnInventory.Padding = new System.Windows.Forms.Padding(10);
            this.btnInventory.Size = new System.Drawing.Size(138, 60);
            this.btnInventory.TabIndex = 13;
            this.btnInventory.Text = "成品盘点单";
            this.btnInventory.Click += new System.EventHandler(this.menuInventory_Click);
            // 
            // btnReportPODetail
            // 
            this.btnReportPODetail.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.HotFlat;
            this.btnReportPODetail.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.TopCenter;
            this.btnReportPODetail.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("btnReportPODetail.ImageOptions.SvgImage")));
            this.btnReportPODetail.Location = new System.Drawing.Point(147, 201);
            this.btnReportPODetail.Name = "btnReportPODetail";
            this.btnReportPODetail.Padding = new System.Windows.Forms.Padding(10);
            this.btnReportPODetail.Size = new System.Drawing.Size(138, 60);
            this.btnReportPODetail.TabIndex = 16;
            this.btnReportPODetail.Text = "入库明细报表";
            this.btnReportPODetail.Click += new System.EventHandler(this.menuReportPODetail_Click);
            // 
            // btnReportSODetail
            // 
            this.btnReportSODetail.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.HotFlat;
            this.btnReportSODetail.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.TopCenter;
            this.btnReportSODetail.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("btnReportSODetail.ImageOptions.SvgImage")));
            this.btnReportSODetail.Location = new System.Drawing.Point(291, 201);
            this.btnReportSODetail.Name = "btnReportSODetail";
            this.btnReportSODetail.Padding = new System.Windows.Forms.Padding(10);
            this.btnReportSODetail.Size = new System.Drawing.Size(138, 60);
            this.btnReportSODetail.TabIndex = 17;
            this.btnReportSODetail.Text = "出库明细报表";
            this.btnReportSODetail.Click += new System.EventHandler(this.menuReportSODetail_Click);
            // 
            // btnReportTransferDetail
            // 
            this.btnReportTransferDetail.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.HotFlat;
            this.btnReportTransferDetail.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.TopCenter;
            this.btnReportTransferDetail.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("btnReportTransferDetail.ImageOptions.SvgImage")));
            this.btnReportTransferDetail.Location = new System.Drawing.Point(435, 201);
            this.btnReportTransferDetail.Name = "btnReportTransferDetail";
            this.btnReportTransferDetail.Padding = new System.Windows.Forms.Padding(10);
            this.btnReportTransferDetail.Size = new System.Drawing.Size(138, 60);
            this.btnReportTransferDetail.TabIndex = 18;
            this.btnReportTransferDetail.Text = "调拨明细报表";
            this.btnReportTransferDetail.Click += new System.EventHandler(this.menuReportTransferDetail_Click);
            // 
            // btnOrder
            // 
            this.btnOrder.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.HotFlat;
            this.btnOrder.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.TopCenter;
            this.btnOrder.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("btnOrder.ImageOptions.SvgImage")));
            this.btnOrder.Location = new System.Drawing.Point(579, 201);
            this.btnOrder.Name = "btnOrder";
            this.btnOrder.Padding = new System.Windows.Forms.Padding(10);
            this.btnOrder.Size = new System.Drawing.Size(138, 60);
            this.btnOrder.TabIndex = 19;
            this.btnOrder.Text = "客户订单";
            this.btnOrder.Click += new System.EventHandler(this.menuOrder_Click);
            // 
            // btnReportCustomerOrder
            // 
            this.btnReportCustomerOrder.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.HotFlat;
            this.btnReportCustomerOrder.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.TopCenter;
            this.btnReportCustomerOrder.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("btnReportCustomerOrder.ImageOptions.SvgImage")));
            this.btnReportCustomerOrder.Location = new System.Drawing.Point(3, 267);
            this.btnReportCustomerOrder.Name = "btnReportCustomerOrder";
            this.btnReportCustomerOrder.Padding = new System.Windows.Forms.Padding(10);
            this.btnReportCustomerOrder.Size = new System.Drawing.Size(138, 60);
            this.btnReportCustomerOrder.TabIndex = 20;
            this.btnReportCustomerOrder.Text = "生产进度";
            this.btnReportCustomerOrder.Click += new System.EventHandler(this.menuReportCustomerOrder_Click);
            // 
            // btnPack
            // 
            this.btnPack.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.HotFlat;
            this.btnPack.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.TopCenter;
            this.btnPack.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("simpleButton1.ImageOptions.SvgImage")));
            this.btnPack.Location = new System.Drawing.Point(147, 267);
            this.btnPack.Name = "btnPack";
            this.btnPack.Padding = new System.Windows.Forms.Padding(10);
            this.btnPack.Size = new System.Drawing.Size(138, 60);
            this.btnPack.TabIndex = 21;
            this.btnPack.Text = "包装数据";
            this.btnPack.Click += new System.EventHandler(this.menuPack_Click);
            // 
            // menuPack
            // 
            this.menuPack.Name = "menuPack";
            this.menuPack.Size = new System.Drawing.Size(180, 22);
            this.menuPack.Text = "包装数据";
            this.menuPack.Click += new System.EventHandler(this.menuPack_Click);
            // 
            // frmModuleMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.ClientSize = new System.Drawing.Size(853, 397);
            this.MainMenuStrip = this.menuStripMain;
            this.Name = "frmModuleMain";
            this.Text = "业务中心";
            ((System.ComponentModel.ISupportInitialize)(this.pnlContainer)).EndInit();
            this.pnlContainer.ResumeLayout(false);
            this.pnlContainer.PerformLayout();
            this.menuStripMain.ResumeLayout(false);
            this.menuStripMain.PerformLayout();
            this.flowLayoutPanel1.ResumeLayout(false);
            this.flowLayoutPanel2.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.MenuStrip menuStripMain;
        private System.Windows.Forms.ToolStripMenuItem menuMainBusinessCenter;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
        private DevExpress.XtraEditors.SimpleButton btnCustomerColor;
        private DevExpress.XtraEditors.SimpleButton btnDyePlane;
        private DevExpress.XtraEditors.SimpleButton btnPlaneSI;
        private DevExpress.XtraEditors.SimpleButton btnSO;
        private DevExpress.XtraEditors.SimpleButton btnSI;
        private DevExpress.XtraEditors.SimpleButton btnTransfer;
        private DevExpress.XtraEditors.SimpleButton btnReturnBack;
        private DevExpress.XtraEditors.SimpleButton btnDyeSI;
        private System.Windows.Forms.ToolStripMenuItem menuCustomerColor;
        private System.Windows.Forms.ToolStripMenuItem menuDyePlane;
        private System.Windows.Forms.ToolStripMenuItem menuPlaneSI;
        private System.Windows.Forms.ToolStripMenuItem menuSO;
        private System.Windows.Forms.ToolStripMenuItem menuSI;
        private System.Windows.Forms.ToolStripMenuItem menuTransfer;
        private System.Windows.Forms.ToolStripMenuItem menuReturnBack;
        private System.Windows.Forms.ToolStripMenuItem menuDyeSI;
        private DevExpress.XtraEditors.SimpleButton btnFinance;
        private DevExpress.XtraEditors.SimpleButton btnFinanceReport;
        private DevExpress.XtraEditors.SimpleButton btnCustomerDyeRI;
        private DevExpress.XtraEditors.SimpleButton btnCustomerRI;
        private DevExpress.XtraEditors.SimpleButton btnDyeCount;
        private System.Windows.Forms.ToolStripMenuItem menuFinance;
        private System.Windows.Forms.ToolStripMenuItem menuFinanceReport;
        private System.Windows.Forms.ToolStripMenuItem menuCustomerDyeRI;
        private System.Windows.Forms.ToolStripMenuItem menuCustomerRI;
        private System.Windows.Forms.ToolStripMenuItem menuDyeCount;
        private DevExpress.XtraEditors.SimpleButton btnInventory;
        private System.Windows.Forms.ToolStripMenuItem menuInventory;
        private DevExpress.XtraEditors.SimpleButton btnST;
        private System.Windows.Forms.ToolStripMenuItem menuST;
        private DevExpress.XtraEditors.SimpleButton btnCustomerRIlist;
        private System.Windows.Forms.ToolStripMenuItem menuCustomerRIList;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel2;
        private DevExpress.XtraEditors.SimpleButton btnReportPODetail;
        private System.Windows.Forms.ToolStripMenuItem menuReportPODetail;
        private DevExpress.XtraEditors.SimpleButton btnReportSODetail;
        private System.Windows.Forms.ToolStripMenuItem menuReportSODetail;
        private DevExpress.XtraEditors.SimpleButton btnReportTransferDetail;
        private System.Windows.Forms.ToolStripMenuItem menuReportTransferDetail;
        private DevExpress.XtraEditors.SimpleButton btnOrder;
        private System.Windows.Forms.ToolStripMenuItem menuOrder;
        private DevExpress.XtraEditors.SimpleButton btnReportCustomerOrder;
        private System.Windows.Forms.ToolStripMenuItem menuReportCustomerOrder;
        private DevExpress.XtraEditors.SimpleButton btnPack;
        private System.Windows.Forms.ToolStripMenuItem menuPack;
    }
}
