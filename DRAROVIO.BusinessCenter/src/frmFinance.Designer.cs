namespace DRAROVIO.BusinessCenter
{
    partial class frmFinance
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmFinance));
            this.gcSummary = new DevExpress.XtraGrid.GridControl();
            this.gvSummary = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colPeriod = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colDocNo = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colDocDate = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colRefDocNo = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colRefDocDate = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colCustomerCode = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colTotalWT = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colTotalAmount = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colPrice = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colRemark = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repM_Remark = new DevExpress.XtraEditors.Repository.RepositoryItemMemoEdit();
            this.colCreationDate = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colCreatedBy = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colFlagApp = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repM_FlagApp = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.pcEditorHeaderPanel = new DevExpress.XtraEditors.PanelControl();
            this.picNote = new System.Windows.Forms.PictureBox();
            this.lbStateName = new DevExpress.XtraEditors.LabelControl();
            this.lblHSeperator = new System.Windows.Forms.Label();
            this.lblEditorBusinessName = new DevExpress.XtraEditors.LabelControl();
            this.ucOpacityImage1 = new DRAROVIO.Library.UserControls.ucOpacityImage();
            this.pcDetailEditor = new DevExpress.XtraEditors.PanelControl();
            this.btnCompute = new DevExpress.XtraEditors.SimpleButton();
            this.btnGetData = new DevExpress.XtraEditors.SimpleButton();
            this.txtCustomerCode = new DRAROVIO.Library.UserControls.ucDT_CustomerEditor();
            this.txtCustomerName = new DevExpress.XtraEditors.TextEdit();
            this.lblDocNo = new DevExpress.XtraEditors.LabelControl();
            this.txtDocNo = new DevExpress.XtraEditors.TextEdit();
            this.lblDocDate = new DevExpress.XtraEditors.LabelControl();
            this.txtDocDate = new DevExpress.XtraEditors.DateEdit();
            this.lblRefDocNo = new DevExpress.XtraEditors.LabelControl();
            this.txtRefDocNo = new DevExpress.XtraEditors.TextEdit();
            this.lblRefDocDate = new DevExpress.XtraEditors.LabelControl();
            this.txtRefDocDate = new DevExpress.XtraEditors.DateEdit();
            this.lblCustomerCode = new DevExpress.XtraEditors.LabelControl();
            this.lblTotalWT = new DevExpress.XtraEditors.LabelControl();
            this.txtTotalWT = new DevExpress.XtraEditors.TextEdit();
            this.lblTotalAmount = new DevExpress.XtraEditors.LabelControl();
            this.txtTotalAmount = new DevExpress.XtraEditors.TextEdit();
            this.lblPrice = new DevExpress.XtraEditors.LabelControl();
            this.txtPrice = new DevExpress.XtraEditors.TextEdit();
            this.lblRemark = new DevExpress.XtraEditors.LabelControl();
            this.txtRemark = new DevExpress.XtraEditors.MemoEdit();
            this.lblCreationDate = new DevExpress.XtraEditors.LabelControl();
            this.txtCreationDate = new DevExpress.XtraEditors.DateEdit();
            this.lblCreatedBy = new DevExpress.XtraEditors.LabelControl();
            this.txtCreatedBy = new DevExpress.XtraEditors.TextEdit();
            this.gcDetail = new DevExpress.XtraGrid.GridControl();
            this.gvDetail = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colD_ContactNo = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colD_BatchNo = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colD_ColorID = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colD_ColorName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colD_VatID = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colD_PlaneID = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colD_WoolSpec = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colD_WT = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colD_Price = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colD_Amount = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colD_Remark = new DevExpress.XtraGrid.Columns.GridColumn();
            this.pcDetail = new DevExpress.XtraEditors.PanelControl();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.pnlSearch = new DevExpress.XtraEditors.PanelControl();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.txt_EndDocDate = new DevExpress.XtraEditors.DateEdit();
            this.lbl_DocNo = new DevExpress.XtraEditors.LabelControl();
            this.txt_DocNo = new DevExpress.XtraEditors.TextEdit();
            this.lbl_DocDate = new DevExpress.XtraEditors.LabelControl();
            this.txt_FromDocDate = new DevExpress.XtraEditors.DateEdit();
            this.lbl_CustomerCode = new DevExpress.XtraEditors.LabelControl();
            this.txt_CustomerCode = new DevExpress.XtraEditors.TextEdit();
            this.picSearch = new System.Windows.Forms.PictureBox();
            this.btnEmpty = new DevExpress.XtraEditors.SimpleButton();
            this.btnQuery = new DevExpress.XtraEditors.SimpleButton();
            this.tpSummary.SuspendLayout();
            this.pnlSummary.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tcBusiness)).BeginInit();
            this.tcBusiness.SuspendLayout();
            this.tpDetail.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gcNavigator)).BeginInit();
            this.gcNavigator.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gcSummary)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvSummary)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repM_Remark)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repM_FlagApp)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pcEditorHeaderPanel)).BeginInit();
            this.pcEditorHeaderPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picNote)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pcDetailEditor)).BeginInit();
            this.pcDetailEditor.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtCustomerCode.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCustomerName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDocNo.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDocDate.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDocDate.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtRefDocNo.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtRefDocDate.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtRefDocDate.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTotalWT.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTotalAmount.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPrice.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtRemark.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCreationDate.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCreationDate.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCreatedBy.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gcDetail)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvDetail)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pcDetail)).BeginInit();
            this.pcDetail.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pnlSearch)).BeginInit();
            this.pnlSearch.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txt_EndDocDate.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt_EndDocDate.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt_DocNo.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt_FromDocDate.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt_FromDocDate.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt_CustomerCode.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picSearch)).BeginInit();
            this.SuspendLayout();
            // 
            // tpSummary
            // 
            this.tpSummary.Appearance.PageClient.BackColor = System.Drawing.SystemColors.Control;
            this.tpSummary.Appearance.PageClient.Options.UseBackColor = true;
            this.tpSummary.Controls.Add(this.tableLayoutPanel1);
            this.tpSummary.Size = new System.Drawing.Size(1003, 591);
            // 
            // pnlSummary
            // 
            this.pnlSummary.Location = new System.Drawing.Point(2, 2);
            this.pnlSummary.Size = new System.Drawing.Size(1005, 617);
            // 
            // tcBusiness
            // 
            this.tcBusiness.Size = new System.Drawing.Size(1005, 617);
            // 
            // tpDetail
            // 
            this.tpDetail.Appearance.PageClient.BackColor = System.Drawing.SystemColors.Control;
            this.tpDetail.Appearance.PageClient.Options.UseBackColor = true;
            this.tpDetail.Controls.Add(this.pcDetail);
            this.tpDetail.Controls.Add(this.pcDetailEditor);
            this.tpDetail.Size = new System.Drawing.Size(932, 591);
            // 
            // gcNavigator
            // 
            this.gcNavigator.Size = new System.Drawing.Size(833, 26);
            // 
            // controlNavigatorSummary
            // 
            this.controlNavigatorSummary.Buttons.Append.Visible = false;
            this.controlNavigatorSummary.Buttons.CancelEdit.Visible = false;
            this.controlNavigatorSummary.Buttons.Edit.Visible = false;
            this.controlNavigatorSummary.Buttons.EndEdit.Visible = false;
            this.controlNavigatorSummary.Buttons.NextPage.Visible = false;
            this.controlNavigatorSummary.Buttons.PrevPage.Visible = false;
            this.controlNavigatorSummary.Buttons.Remove.Visible = false;
            this.controlNavigatorSummary.Location = new System.Drawing.Point(655, 2);
            // 
            // lblAboutInfo
            // 
            this.lblAboutInfo.Location = new System.Drawing.Point(458, 2);
            // 
            // DefaultLookAndFeel
            // 
            this.DefaultLookAndFeel.LookAndFeel.SkinName = "";
            // 
            // gcSummary
            // 
            this.gcSummary.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gcSummary.EmbeddedNavigator.Buttons.Append.Visible = false;
            this.gcSummary.EmbeddedNavigator.Buttons.CancelEdit.Visible = false;
            this.gcSummary.EmbeddedNavigator.Buttons.Edit.Visible = false;
            this.gcSummary.EmbeddedNavigator.Buttons.EndEdit.Visible = false;
            this.gcSummary.EmbeddedNavigator.Buttons.NextPage.Visible = false;
            this.gcSummary.EmbeddedNavigator.Buttons.PrevPage.Visible = false;
            this.gcSummary.EmbeddedNavigator.Buttons.Remove.Visible = false;
            this.gcSummary.Location = new System.Drawing.Point(3, 63);
            this.gcSummary.MainView = this.gvSummary;
            this.gcSummary.Name = "gcSummary";
            this.gcSummary.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repM_Remark,
            this.repM_FlagApp});
            this.gcSummary.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.gcSummary.Size = new System.Drawing.Size(997, 525);
            this.gcSummary.TabIndex = 10;
            this.gcSummary.UseEmbeddedNavigator = true;
            this.gcSummary.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvSummary});
            // 
            // gvSummary
            // 
            this.gvSummary.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colPeriod,
            this.colDocNo,
            this.colDocDate,
            this.colRefDocNo,
            this.colRefDocDate,
            this.colCustomerCode,
            this.colTotalWT,
            this.colTotalAmount,
            this.colPrice,
            this.colRemark,
            this.colCreationDate,
            this.colCreatedBy,
            this.colFlagApp});
            this.gvSummary.GridControl = this.gcSummary;
            this.gvSummary.Name = "gvSummary";
            this.gvSummary.OptionsView.ColumnAutoWidth = false;
            this.gvSummary.OptionsView.ShowButtonMode = DevExpress.XtraGrid.Views.Base.ShowButtonModeEnum.ShowAlways;
            this.gvSummary.OptionsView.ShowFooter = true;
            this.gvSummary.OptionsView.ShowGroupPanel = false;
            this.gvSummary.FocusedRowChanged += new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler(this.gvSummary_FocusedRowChanged);
            // 
            // colPeriod
            // 
            this.colPeriod.AppearanceHeader.Options.UseTextOptions = true;
            this.colPeriod.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colPeriod.AppearanceHeader.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.colPeriod.Caption = "记账期间";
            this.colPeriod.FieldName = "Period";
            this.colPeriod.Name = "colPeriod";
            this.colPeriod.Visible = true;
            this.colPeriod.VisibleIndex = 1;
            // 
            // colDocNo
            // 
            this.colDocNo.AppearanceHeader.Options.UseTextOptions = true;
            this.colDocNo.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colDocNo.AppearanceHeader.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.colDocNo.Caption = "收款单号";
            this.colDocNo.FieldName = "DocNo";
            this.colDocNo.Name = "colDocNo";
            this.colDocNo.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Count, "DocNo", "条数:{0}")});
            this.colDocNo.Visible = true;
            this.colDocNo.VisibleIndex = 2;
            this.colDocNo.Width = 102;
            // 
            // colDocDate
            // 
            this.colDocDate.AppearanceHeader.Options.UseTextOptions = true;
            this.colDocDate.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colDocDate.AppearanceHeader.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.colDocDate.Caption = "单据时间";
            this.colDocDate.FieldName = "DocDate";
            this.colDocDate.Name = "colDocDate";
            this.colDocDate.Visible = true;
            this.colDocDate.VisibleIndex = 3;
            this.colDocDate.Width = 101;
            // 
            // colRefDocNo
            // 
            this.colRefDocNo.AppearanceHeader.Options.UseTextOptions = true;
            this.colRefDocNo.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colRefDocNo.AppearanceHeader.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.colRefDocNo.Caption = "出库单号";
            this.colRefDocNo.FieldName = "RefDocNo";
            this.colRefDocNo.Name = "colRefDocNo";
            this.colRefDocNo.Visible = true;
            this.colRefDocNo.VisibleIndex = 4;
            this.colRefDocNo.Width = 107;
            // 
            // colRefDocDate
            // 
            this.colRefDocDate.AppearanceHeader.Options.UseTextOptions = true;
            this.colRefDocDate.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colRefDocDate.AppearanceHeader.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.colRefDocDate.Caption = "出库时间";
            this.colRefDocDate.FieldName = "RefDocDate";
            this.colRefDocDate.Name = "colRefDocDate";
            this.colRefDocDate.Visible = true;
            this.colRefDocDate.VisibleIndex = 5;
            this.colRefDocDate.Width = 110;
            // 
            // colCustomerCode
            // 
            this.colCustomerCode.AppearanceHeader.Options.UseTextOptions = true;
            this.colCustomerCode.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colCustomerCode.AppearanceHeader.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.colCustomerCode.Caption = "客户编号";
            this.colCustomerCode.FieldName = "CustomerName";
            this.colCustomerCode.Name = "colCustomerCode";
            this.colCustomerCode.Visible = true;
            this.colCustomerCode.VisibleIndex = 6;
            this.colCustomerCode.Width = 202;
            // 
            // colTotalWT
            // 
            this.colTotalWT.AppearanceHeader.Options.UseTextOptions = true;
            this.colTotalWT.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colTotalWT.AppearanceHeader.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.colTotalWT.Caption = "合计重量";
            this.colTotalWT.FieldName = "TotalWT";
            this.colTotalWT.Name = "colTotalWT";
            this.colTotalWT.Visible = true;
            this.colTotalWT.VisibleIndex = 7;
            this.colTotalWT.Width = 104;
            // 
            // colTotalAmount
            // 
            this.colTotalAmount.AppearanceHeader.Options.UseTextOptions = true;
            this.colTotalAmount.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colTotalAmount.AppearanceHeader.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.colTotalAmount.Caption = "合计金额";
            this.colTotalAmount.FieldName = "TotalAmount";
            this.colTotalAmount.Name = "colTotalAmount";
            this.colTotalAmount.Visible = true;
            this.colTotalAmount.VisibleIndex = 9;
            this.colTotalAmount.Width = 107;
            // 
            // colPrice
            // 
            this.colPrice.AppearanceHeader.Options.UseTextOptions = true;
            this.colPrice.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colPrice.AppearanceHeader.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.colPrice.Caption = "单价";
            this.colPrice.FieldName = "Price";
            this.colPrice.Name = "colPrice";
            this.colPrice.Visible = true;
            this.colPrice.VisibleIndex = 8;
            this.colPrice.Width = 100;
            // 
            // colRemark
            // 
            this.colRemark.AppearanceHeader.Options.UseTextOptions = true;
            this.colRemark.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colRemark.AppearanceHeader.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.colRemark.Caption = "备注说明";
            this.colRemark.ColumnEdit = this.repM_Remark;
            this.colRemark.FieldName = "Remark";
            this.colRemark.Name = "colRemark";
            this.colRemark.Visible = true;
            this.colRemark.VisibleIndex = 10;
            this.colRemark.Width = 215;
            // 
            // repM_Remark
            // 
            this.repM_Remark.Name = "repM_Remark";
            // 
            // colCreationDate
            // 
            this.colCreationDate.AppearanceHeader.Options.UseTextOptions = true;
            this.colCreationDate.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colCreationDate.AppearanceHeader.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.colCreationDate.Caption = "制单时间";
            this.colCreationDate.FieldName = "CreationDate";
            this.colCreationDate.Name = "colCreationDate";
            this.colCreationDate.Visible = true;
            this.colCreationDate.VisibleIndex = 12;
            this.colCreationDate.Width = 98;
            // 
            // colCreatedBy
            // 
            this.colCreatedBy.AppearanceHeader.Options.UseTextOptions = true;
            this.colCreatedBy.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colCreatedBy.AppearanceHeader.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.colCreatedBy.Caption = "制单人";
            this.colCreatedBy.FieldName = "CreatedBy";
            this.colCreatedBy.Name = "colCreatedBy";
            this.colCreatedBy.Visible = true;
            this.colCreatedBy.VisibleIndex = 11;
            this.colCreatedBy.Width = 95;
            // 
            // colFlagApp
            // 
            this.colFlagApp.AppearanceHeader.Options.UseTextOptions = true;
            this.colFlagApp.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colFlagApp.AppearanceHeader.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.colFlagApp.Caption = "审核";
            this.colFlagApp.ColumnEdit = this.repM_FlagApp;
            this.colFlagApp.FieldName = "FlagApp";
            this.colFlagApp.Name = "colFlagApp";
            this.colFlagApp.Visible = true;
            this.colFlagApp.VisibleIndex = 0;
            this.colFlagApp.Width = 40;
            // 
            // repM_FlagApp
            // 
            this.repM_FlagApp.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.repM_FlagApp.Appearance.Options.UseBackColor = true;
            this.repM_FlagApp.AutoHeight = false;
            this.repM_FlagApp.Caption = "Check";
            this.repM_FlagApp.Name = "repM_FlagApp";
            this.repM_FlagApp.NullStyle = DevExpress.XtraEditors.Controls.StyleIndeterminate.Inactive;
            // 
            // pcEditorHeaderPanel
            // 
            this.pcEditorHeaderPanel.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(236)))), ((int)(((byte)(239)))));
            this.pcEditorHeaderPanel.Appearance.Options.UseBackColor = true;
            this.pcEditorHeaderPanel.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.pcEditorHeaderPanel.Controls.Add(this.picNote);
            this.pcEditorHeaderPanel.Controls.Add(this.lbStateName);
            this.pcEditorHeaderPanel.Controls.Add(this.lblHSeperator);
            this.pcEditorHeaderPanel.Controls.Add(this.lblEditorBusinessName);
            this.pcEditorHeaderPanel.Dock = System.Windows.Forms.DockStyle.Top;
            this.pcEditorHeaderPanel.Location = new System.Drawing.Point(2, 2);
            this.pcEditorHeaderPanel.Name = "pcEditorHeaderPanel";
            this.pcEditorHeaderPanel.Size = new System.Drawing.Size(928, 52);
            this.pcEditorHeaderPanel.TabIndex = 1;
            // 
            // picNote
            // 
            this.picNote.Image = global::DRAROVIO.BusinessCenter.Properties.Resources.user1_48px;
            this.picNote.Location = new System.Drawing.Point(5, 2);
            this.picNote.Name = "picNote";
            this.picNote.Size = new System.Drawing.Size(48, 48);
            this.picNote.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.picNote.TabIndex = 390;
            this.picNote.TabStop = false;
            // 
            // lbStateName
            // 
            this.lbStateName.Appearance.ForeColor = System.Drawing.Color.Green;
            this.lbStateName.Appearance.Options.UseForeColor = true;
            this.lbStateName.Location = new System.Drawing.Point(490, 32);
            this.lbStateName.Name = "lbStateName";
            this.lbStateName.Size = new System.Drawing.Size(58, 14);
            this.lbStateName.TabIndex = 388;
            this.lbStateName.Text = "(查看模式)";
            // 
            // lblHSeperator
            // 
            this.lblHSeperator.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblHSeperator.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.lblHSeperator.Location = new System.Drawing.Point(0, 51);
            this.lblHSeperator.Name = "lblHSeperator";
            this.lblHSeperator.Size = new System.Drawing.Size(928, 1);
            this.lblHSeperator.TabIndex = 391;
            // 
            // lblEditorBusinessName
            // 
            this.lblEditorBusinessName.Appearance.Font = new System.Drawing.Font("Tahoma", 14.25F, System.Drawing.FontStyle.Bold);
            this.lblEditorBusinessName.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.lblEditorBusinessName.Appearance.Options.UseFont = true;
            this.lblEditorBusinessName.Appearance.Options.UseForeColor = true;
            this.lblEditorBusinessName.Location = new System.Drawing.Point(59, 25);
            this.lblEditorBusinessName.Name = "lblEditorBusinessName";
            this.lblEditorBusinessName.Size = new System.Drawing.Size(200, 23);
            this.lblEditorBusinessName.TabIndex = 387;
            this.lblEditorBusinessName.Text = "财务收款资料管理窗体";
            // 
            // ucOpacityImage1
            // 
            this.ucOpacityImage1.BackColor = System.Drawing.Color.Transparent;
            this.ucOpacityImage1.BorderThickness = 1F;
            this.ucOpacityImage1.FillMode = DRAROVIO.Library.UserControls.ImageFillMode.Zoom;
            this.ucOpacityImage1.Image = null;
            this.ucOpacityImage1.Location = new System.Drawing.Point(775, 117);
            this.ucOpacityImage1.Name = "ucOpacityImage1";
            this.ucOpacityImage1.Opacity = 1F;
            this.ucOpacityImage1.Size = new System.Drawing.Size(155, 100);
            this.ucOpacityImage1.TabIndex = 392;
            this.ucOpacityImage1.TabStop = false;
            // 
            // pcDetailEditor
            // 
            this.pcDetailEditor.Controls.Add(this.ucOpacityImage1);
            this.pcDetailEditor.Controls.Add(this.btnCompute);
            this.pcDetailEditor.Controls.Add(this.btnGetData);
            this.pcDetailEditor.Controls.Add(this.txtCustomerCode);
            this.pcDetailEditor.Controls.Add(this.lblDocNo);
            this.pcDetailEditor.Controls.Add(this.txtDocNo);
            this.pcDetailEditor.Controls.Add(this.lblDocDate);
            this.pcDetailEditor.Controls.Add(this.txtDocDate);
            this.pcDetailEditor.Controls.Add(this.lblRefDocNo);
            this.pcDetailEditor.Controls.Add(this.txtRefDocNo);
            this.pcDetailEditor.Controls.Add(this.lblRefDocDate);
            this.pcDetailEditor.Controls.Add(this.txtRefDocDate);
            this.pcDetailEditor.Controls.Add(this.lblCustomerCode);
            this.pcDetailEditor.Controls.Add(this.txtCustomerName);
            this.pcDetailEditor.Controls.Add(this.lblTotalWT);
            this.pcDetailEditor.Controls.Add(this.txtTotalWT);
            this.pcDetailEditor.Controls.Add(this.lblTotalAmount);
            this.pcDetailEditor.Controls.Add(this.txtTotalAmount);
            this.pcDetailEditor.Controls.Add(this.lblPrice);
            this.pcDetailEditor.Controls.Add(this.txtPrice);
            this.pcDetailEditor.Controls.Add(this.lblRemark);
            this.pcDetailEditor.Controls.Add(this.txtRemark);
            this.pcDetailEditor.Controls.Add(this.lblCreationDate);
            this.pcDetailEditor.Controls.Add(this.txtCreationDate);
            this.pcDetailEditor.Controls.Add(this.lblCreatedBy);
            this.pcDetailEditor.Controls.Add(this.txtCreatedBy);
            this.pcDetailEditor.Controls.Add(this.pcEditorHeaderPanel);
            this.pcDetailEditor.Dock = System.Windows.Forms.DockStyle.Top;
            this.pcDetailEditor.Location = new System.Drawing.Point(0, 0);
            this.pcDetailEditor.Name = "pcDetailEditor";
            this.pcDetailEditor.Size = new System.Drawing.Size(932, 223);
            this.pcDetailEditor.TabIndex = 1;
            // 
            // btnCompute
            // 
            this.btnCompute.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.HotFlat;
            this.btnCompute.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btnCompute.ImageOptions.Image")));
            this.btnCompute.Location = new System.Drawing.Point(628, 172);
            this.btnCompute.Name = "btnCompute";
            this.btnCompute.Size = new System.Drawing.Size(118, 37);
            this.btnCompute.TabIndex = 6;
            this.btnCompute.Text = "计算金额";
            this.btnCompute.Click += new System.EventHandler(this.btnCompute_Click);
            // 
            // btnGetData
            // 
            this.btnGetData.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.HotFlat;
            this.btnGetData.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btnGetData.ImageOptions.Image")));
            this.btnGetData.Location = new System.Drawing.Point(628, 129);
            this.btnGetData.Name = "btnGetData";
            this.btnGetData.Size = new System.Drawing.Size(118, 37);
            this.btnGetData.TabIndex = 5;
            this.btnGetData.Text = "提取出库单";
            this.btnGetData.Click += new System.EventHandler(this.btnGetData_Click);
            // 
            // txtCustomerCode
            // 
            this.txtCustomerCode.CustomerNameControl = this.txtCustomerName;
            this.txtCustomerCode.CustomerNameField = "CustomerName";
            this.txtCustomerCode.Location = new System.Drawing.Point(83, 85);
            this.txtCustomerCode.Name = "txtCustomerCode";
            this.txtCustomerCode.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.txtCustomerCode.Size = new System.Drawing.Size(120, 20);
            this.txtCustomerCode.TabIndex = 4;
            // 
            // txtCustomerName
            // 
            this.txtCustomerName.Location = new System.Drawing.Point(203, 85);
            this.txtCustomerName.Name = "txtCustomerName";
            this.txtCustomerName.Properties.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(236)))), ((int)(((byte)(239)))));
            this.txtCustomerName.Properties.Appearance.Options.UseBackColor = true;
            this.txtCustomerName.Size = new System.Drawing.Size(199, 20);
            this.txtCustomerName.TabIndex = 0;
            // 
            // lblDocNo
            // 
            this.lblDocNo.Location = new System.Drawing.Point(17, 62);
            this.lblDocNo.Name = "lblDocNo";
            this.lblDocNo.Size = new System.Drawing.Size(60, 14);
            this.lblDocNo.TabIndex = 0;
            this.lblDocNo.Text = "收款单号：";
            // 
            // txtDocNo
            // 
            this.txtDocNo.Location = new System.Drawing.Point(83, 59);
            this.txtDocNo.Name = "txtDocNo";
            this.txtDocNo.Properties.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(245)))), ((int)(((byte)(245)))), ((int)(((byte)(245)))));
            this.txtDocNo.Properties.Appearance.Options.UseBackColor = true;
            this.txtDocNo.Size = new System.Drawing.Size(120, 20);
            this.txtDocNo.TabIndex = 0;
            // 
            // lblDocDate
            // 
            this.lblDocDate.Location = new System.Drawing.Point(216, 62);
            this.lblDocDate.Name = "lblDocDate";
            this.lblDocDate.Size = new System.Drawing.Size(60, 14);
            this.lblDocDate.TabIndex = 0;
            this.lblDocDate.Text = "单据时间：";
            // 
            // txtDocDate
            // 
            this.txtDocDate.EditValue = null;
            this.txtDocDate.Location = new System.Drawing.Point(282, 59);
            this.txtDocDate.Name = "txtDocDate";
            this.txtDocDate.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.txtDocDate.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.txtDocDate.Size = new System.Drawing.Size(120, 20);
            this.txtDocDate.TabIndex = 1;
            // 
            // lblRefDocNo
            // 
            this.lblRefDocNo.Location = new System.Drawing.Point(419, 88);
            this.lblRefDocNo.Name = "lblRefDocNo";
            this.lblRefDocNo.Size = new System.Drawing.Size(60, 14);
            this.lblRefDocNo.TabIndex = 0;
            this.lblRefDocNo.Text = "出库单号：";
            // 
            // txtRefDocNo
            // 
            this.txtRefDocNo.Location = new System.Drawing.Point(485, 85);
            this.txtRefDocNo.Name = "txtRefDocNo";
            this.txtRefDocNo.Properties.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(245)))), ((int)(((byte)(245)))), ((int)(((byte)(245)))));
            this.txtRefDocNo.Properties.Appearance.Options.UseBackColor = true;
            this.txtRefDocNo.Size = new System.Drawing.Size(120, 20);
            this.txtRefDocNo.TabIndex = 0;
            // 
            // lblRefDocDate
            // 
            this.lblRefDocDate.Location = new System.Drawing.Point(419, 62);
            this.lblRefDocDate.Name = "lblRefDocDate";
            this.lblRefDocDate.Size = new System.Drawing.Size(60, 14);
            this.lblRefDocDate.TabIndex = 0;
            this.lblRefDocDate.Text = "出库时间：";
            // 
            // txtRefDocDate
            // 
            this.txtRefDocDate.EditValue = null;
            this.txtRefDocDate.Location = new System.Drawing.Point(485, 59);
            this.txtRefDocDate.Name = "txtRefDocDate";
            this.txtRefDocDate.Properties.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(245)))), ((int)(((byte)(245)))), ((int)(((byte)(245)))));
            this.txtRefDocDate.Properties.Appearance.Options.UseBackColor = true;
            this.txtRefDocDate.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.txtRefDocDate.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.txtRefDocDate.Size = new System.Drawing.Size(120, 20);
            this.txtRefDocDate.TabIndex = 2;
            // 
            // lblCustomerCode
            // 
            this.lblCustomerCode.Location = new System.Drawing.Point(17, 88);
            this.lblCustomerCode.Name = "lblCustomerCode";
            this.lblCustomerCode.Size = new System.Drawing.Size(60, 14);
            this.lblCustomerCode.TabIndex = 0;
            this.lblCustomerCode.Text = "客户编号：";
            // 
            // lblTotalWT
            // 
            this.lblTotalWT.Location = new System.Drawing.Point(216, 114);
            this.lblTotalWT.Name = "lblTotalWT";
            this.lblTotalWT.Size = new System.Drawing.Size(60, 14);
            this.lblTotalWT.TabIndex = 0;
            this.lblTotalWT.Text = "合计重量：";
            // 
            // txtTotalWT
            // 
            this.txtTotalWT.Location = new System.Drawing.Point(282, 111);
            this.txtTotalWT.Name = "txtTotalWT";
            this.txtTotalWT.Properties.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(245)))), ((int)(((byte)(245)))), ((int)(((byte)(245)))));
            this.txtTotalWT.Properties.Appearance.Options.UseBackColor = true;
            this.txtTotalWT.Size = new System.Drawing.Size(120, 20);
            this.txtTotalWT.TabIndex = 0;
            // 
            // lblTotalAmount
            // 
            this.lblTotalAmount.Location = new System.Drawing.Point(17, 114);
            this.lblTotalAmount.Name = "lblTotalAmount";
            this.lblTotalAmount.Size = new System.Drawing.Size(60, 14);
            this.lblTotalAmount.TabIndex = 0;
            this.lblTotalAmount.Text = "合计金额：";
            // 
            // txtTotalAmount
            // 
            this.txtTotalAmount.Location = new System.Drawing.Point(83, 111);
            this.txtTotalAmount.Name = "txtTotalAmount";
            this.txtTotalAmount.Properties.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(245)))), ((int)(((byte)(245)))), ((int)(((byte)(245)))));
            this.txtTotalAmount.Properties.Appearance.Options.UseBackColor = true;
            this.txtTotalAmount.Size = new System.Drawing.Size(120, 20);
            this.txtTotalAmount.TabIndex = 0;
            // 
            // lblPrice
            // 
            this.lblPrice.Location = new System.Drawing.Point(419, 114);
            this.lblPrice.Name = "lblPrice";
            this.lblPrice.Size = new System.Drawing.Size(60, 14);
            this.lblPrice.TabIndex = 0;
            this.lblPrice.Text = "客货单价：";
            // 
            // txtPrice
            // 
            this.txtPrice.Location = new System.Drawing.Point(485, 111);
            this.txtPrice.Name = "txtPrice";
            this.txtPrice.Size = new System.Drawing.Size(120, 20);
            this.txtPrice.TabIndex = 0;
            // 
            // lblRemark
            // 
            this.lblRemark.Location = new System.Drawing.Point(17, 140);
            this.lblRemark.Name = "lblRemark";
            this.lblRemark.Size = new System.Drawing.Size(60, 14);
            this.lblRemark.TabIndex = 0;
            this.lblRemark.Text = "备注说明：";
            // 
            // txtRemark
            // 
            this.txtRemark.Location = new System.Drawing.Point(83, 137);
            this.txtRemark.Name = "txtRemark";
            this.txtRemark.Size = new System.Drawing.Size(522, 78);
            this.txtRemark.TabIndex = 0;
            // 
            // lblCreationDate
            // 
            this.lblCreationDate.Location = new System.Drawing.Point(616, 88);
            this.lblCreationDate.Name = "lblCreationDate";
            this.lblCreationDate.Size = new System.Drawing.Size(60, 14);
            this.lblCreationDate.TabIndex = 0;
            this.lblCreationDate.Text = "制单时间：";
            // 
            // txtCreationDate
            // 
            this.txtCreationDate.EditValue = null;
            this.txtCreationDate.Location = new System.Drawing.Point(685, 90);
            this.txtCreationDate.Name = "txtCreationDate";
            this.txtCreationDate.Properties.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.txtCreationDate.Properties.Appearance.Options.UseBackColor = true;
            this.txtCreationDate.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.txtCreationDate.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.txtCreationDate.Size = new System.Drawing.Size(120, 20);
            this.txtCreationDate.TabIndex = 3;
            // 
            // lblCreatedBy
            // 
            this.lblCreatedBy.Location = new System.Drawing.Point(628, 62);
            this.lblCreatedBy.Name = "lblCreatedBy";
            this.lblCreatedBy.Size = new System.Drawing.Size(48, 14);
            this.lblCreatedBy.TabIndex = 0;
            this.lblCreatedBy.Text = "制单人：";
            // 
            // txtCreatedBy
            // 
            this.txtCreatedBy.Location = new System.Drawing.Point(685, 64);
            this.txtCreatedBy.Name = "txtCreatedBy";
            this.txtCreatedBy.Properties.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.txtCreatedBy.Properties.Appearance.Options.UseBackColor = true;
            this.txtCreatedBy.Size = new System.Drawing.Size(120, 20);
            this.txtCreatedBy.TabIndex = 0;
            // 
            // gcDetail
            // 
            this.gcDetail.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gcDetail.EmbeddedNavigator.Buttons.Append.Visible = false;
            this.gcDetail.EmbeddedNavigator.Buttons.CancelEdit.Visible = false;
            this.gcDetail.EmbeddedNavigator.Buttons.Edit.Visible = false;
            this.gcDetail.EmbeddedNavigator.Buttons.EndEdit.Visible = false;
            this.gcDetail.EmbeddedNavigator.Buttons.NextPage.Visible = false;
            this.gcDetail.EmbeddedNavigator.Buttons.PrevPage.Visible = false;
            this.gcDetail.EmbeddedNavigator.Buttons.Remove.Visible = false;
            this.gcDetail.Location = new System.Drawing.Point(2, 2);
            this.gcDetail.MainView = this.gvDetail;
            this.gcDetail.Name = "gcDetail";
            this.gcDetail.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.gcDetail.Size = new System.Drawing.Size(928, 364);
            this.gcDetail.TabIndex = 10;
            this.gcDetail.UseEmbeddedNavigator = true;
            this.gcDetail.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvDetail});
            // 
            // gvDetail
            // 
            this.gvDetail.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colD_ContactNo,
            this.colD_BatchNo,
            this.colD_ColorID,
            this.colD_ColorName,
            this.colD_VatID,
            this.colD_PlaneID,
            this.colD_WoolSpec,
            this.colD_WT,
            this.colD_Price,
            this.colD_Amount,
            this.colD_Remark});
            this.gvDetail.GridControl = this.gcDetail;
            this.gvDetail.Name = "gvDetail";
            this.gvDetail.OptionsNavigation.EnterMoveNextColumn = true;
            this.gvDetail.OptionsView.ColumnAutoWidth = false;
            this.gvDetail.OptionsView.ShowButtonMode = DevExpress.XtraGrid.Views.Base.ShowButtonModeEnum.ShowAlways;
            this.gvDetail.OptionsView.ShowFooter = true;
            this.gvDetail.OptionsView.ShowGroupPanel = false;
            this.gvDetail.KeyDown += new System.Windows.Forms.KeyEventHandler(this.gvDetail_KeyDown);
            // 
            // colD_ContactNo
            // 
            this.colD_ContactNo.AppearanceHeader.Options.UseTextOptions = true;
            this.colD_ContactNo.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colD_ContactNo.AppearanceHeader.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.colD_ContactNo.Caption = "合同编号";
            this.colD_ContactNo.FieldName = "ContactNo";
            this.colD_ContactNo.Name = "colD_ContactNo";
            this.colD_ContactNo.OptionsColumn.AllowEdit = false;
            this.colD_ContactNo.OptionsColumn.ReadOnly = true;
            this.colD_ContactNo.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Count, "ContactNo", "条数:{0}")});
            this.colD_ContactNo.Visible = true;
            this.colD_ContactNo.VisibleIndex = 0;
            this.colD_ContactNo.Width = 111;
            // 
            // colD_BatchNo
            // 
            this.colD_BatchNo.AppearanceHeader.Options.UseTextOptions = true;
            this.colD_BatchNo.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colD_BatchNo.AppearanceHeader.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.colD_BatchNo.Caption = "批号";
            this.colD_BatchNo.FieldName = "BatchNo";
            this.colD_BatchNo.Name = "colD_BatchNo";
            this.colD_BatchNo.Visible = true;
            this.colD_BatchNo.VisibleIndex = 1;
            this.colD_BatchNo.Width = 130;
            // 
            // colD_ColorID
            // 
            this.colD_ColorID.AppearanceHeader.Options.UseTextOptions = true;
            this.colD_ColorID.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colD_ColorID.AppearanceHeader.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.colD_ColorID.Caption = "色号";
            this.colD_ColorID.FieldName = "ColorID";
            this.colD_ColorID.Name = "colD_ColorID";
            this.colD_ColorID.OptionsColumn.AllowEdit = false;
            this.colD_ColorID.OptionsColumn.ReadOnly = true;
            this.colD_ColorID.Visible = true;
            this.colD_ColorID.VisibleIndex = 3;
            this.colD_ColorID.Width = 93;
            // 
            // colD_ColorName
            // 
            this.colD_ColorName.AppearanceHeader.Options.UseTextOptions = true;
            this.colD_ColorName.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colD_ColorName.AppearanceHeader.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.colD_ColorName.Caption = "色别";
            this.colD_ColorName.FieldName = "ColorName";
            this.colD_ColorName.Name = "colD_ColorName";
            this.colD_ColorName.OptionsColumn.AllowEdit = false;
            this.colD_ColorName.OptionsColumn.ReadOnly = true;
            this.colD_ColorName.Visible = true;
            this.colD_ColorName.VisibleIndex = 4;
            this.colD_ColorName.Width = 97;
            // 
            // colD_VatID
            // 
            this.colD_VatID.AppearanceHeader.Options.UseTextOptions = true;
            this.colD_VatID.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colD_VatID.AppearanceHeader.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.colD_VatID.Caption = "缸号";
            this.colD_VatID.FieldName = "VatID";
            this.colD_VatID.Name = "colD_VatID";
            this.colD_VatID.OptionsColumn.AllowEdit = false;
            this.colD_VatID.OptionsColumn.ReadOnly = true;
            this.colD_VatID.Visible = true;
            this.colD_VatID.VisibleIndex = 2;
            this.colD_VatID.Width = 110;
            // 
            // colD_PlaneID
            // 
            this.colD_PlaneID.AppearanceHeader.Options.UseTextOptions = true;
            this.colD_PlaneID.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colD_PlaneID.AppearanceHeader.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.colD_PlaneID.Caption = "排缸单号";
            this.colD_PlaneID.FieldName = "PlaneID";
            this.colD_PlaneID.Name = "colD_PlaneID";
            this.colD_PlaneID.OptionsColumn.AllowEdit = false;
            this.colD_PlaneID.OptionsColumn.ReadOnly = true;
            this.colD_PlaneID.Width = 100;
            // 
            // colD_WoolSpec
            // 
            this.colD_WoolSpec.AppearanceHeader.Options.UseTextOptions = true;
            this.colD_WoolSpec.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colD_WoolSpec.AppearanceHeader.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.colD_WoolSpec.Caption = "规格";
            this.colD_WoolSpec.FieldName = "WoolSpec";
            this.colD_WoolSpec.Name = "colD_WoolSpec";
            this.colD_WoolSpec.OptionsColumn.AllowEdit = false;
            this.colD_WoolSpec.OptionsColumn.ReadOnly = true;
            this.colD_WoolSpec.Visible = true;
            this.colD_WoolSpec.VisibleIndex = 5;
            this.colD_WoolSpec.Width = 104;
            // 
            // colD_WT
            // 
            this.colD_WT.AppearanceHeader.Options.UseTextOptions = true;
            this.colD_WT.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colD_WT.AppearanceHeader.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.colD_WT.Caption = "重量";
            this.colD_WT.FieldName = "WT";
            this.colD_WT.Name = "colD_WT";
            this.colD_WT.OptionsColumn.AllowEdit = false;
            this.colD_WT.OptionsColumn.ReadOnly = true;
            this.colD_WT.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "WT", "合计:{0:0.##}")});
            this.colD_WT.Visible = true;
            this.colD_WT.VisibleIndex = 6;
            this.colD_WT.Width = 113;
            // 
            // colD_Price
            // 
            this.colD_Price.AppearanceHeader.Options.UseTextOptions = true;
            this.colD_Price.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colD_Price.AppearanceHeader.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.colD_Price.Caption = "单价";
            this.colD_Price.FieldName = "Price";
            this.colD_Price.Name = "colD_Price";
            this.colD_Price.Visible = true;
            this.colD_Price.VisibleIndex = 7;
            this.colD_Price.Width = 105;
            // 
            // colD_Amount
            // 
            this.colD_Amount.AppearanceHeader.Options.UseTextOptions = true;
            this.colD_Amount.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colD_Amount.AppearanceHeader.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.colD_Amount.Caption = "金额";
            this.colD_Amount.FieldName = "Amount";
            this.colD_Amount.Name = "colD_Amount";
            this.colD_Amount.OptionsColumn.AllowEdit = false;
            this.colD_Amount.OptionsColumn.ReadOnly = true;
            this.colD_Amount.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "Amount", "合计:{0:0.##}")});
            this.colD_Amount.Visible = true;
            this.colD_Amount.VisibleIndex = 8;
            this.colD_Amount.Width = 103;
            // 
            // colD_Remark
            // 
            this.colD_Remark.AppearanceHeader.Options.UseTextOptions = true;
            this.colD_Remark.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colD_Remark.AppearanceHeader.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.colD_Remark.Caption = "备注";
            this.colD_Remark.FieldName = "Remark";
            this.colD_Remark.Name = "colD_Remark";
            this.colD_Remark.Visible = true;
            this.colD_Remark.VisibleIndex = 9;
            this.colD_Remark.Width = 238;
            // 
            // pcDetail
            // 
            this.pcDetail.Controls.Add(this.gcDetail);
            this.pcDetail.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pcDetail.Location = new System.Drawing.Point(0, 223);
            this.pcDetail.Name = "pcDetail";
            this.pcDetail.Size = new System.Drawing.Size(932, 368);
            this.pcDetail.TabIndex = 0;
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.pnlSearch, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.gcSummary, 0, 1);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 2;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 60F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.Size = new System.Drawing.Size(1003, 591);
            this.tableLayoutPanel1.TabIndex = 11;
            // 
            // pnlSearch
            // 
            this.pnlSearch.Controls.Add(this.labelControl1);
            this.pnlSearch.Controls.Add(this.txt_EndDocDate);
            this.pnlSearch.Controls.Add(this.lbl_DocNo);
            this.pnlSearch.Controls.Add(this.txt_DocNo);
            this.pnlSearch.Controls.Add(this.lbl_DocDate);
            this.pnlSearch.Controls.Add(this.txt_FromDocDate);
            this.pnlSearch.Controls.Add(this.lbl_CustomerCode);
            this.pnlSearch.Controls.Add(this.txt_CustomerCode);
            this.pnlSearch.Controls.Add(this.picSearch);
            this.pnlSearch.Controls.Add(this.btnEmpty);
            this.pnlSearch.Controls.Add(this.btnQuery);
            this.pnlSearch.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlSearch.Location = new System.Drawing.Point(3, 3);
            this.pnlSearch.Name = "pnlSearch";
            this.pnlSearch.Size = new System.Drawing.Size(997, 54);
            this.pnlSearch.TabIndex = 11;
            // 
            // labelControl1
            // 
            this.labelControl1.Location = new System.Drawing.Point(284, 32);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(60, 14);
            this.labelControl1.TabIndex = 23;
            this.labelControl1.Text = "截止时间：";
            // 
            // txt_EndDocDate
            // 
            this.txt_EndDocDate.EditValue = null;
            this.txt_EndDocDate.Location = new System.Drawing.Point(350, 29);
            this.txt_EndDocDate.Name = "txt_EndDocDate";
            this.txt_EndDocDate.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.txt_EndDocDate.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.txt_EndDocDate.Size = new System.Drawing.Size(120, 20);
            this.txt_EndDocDate.TabIndex = 24;
            // 
            // lbl_DocNo
            // 
            this.lbl_DocNo.Location = new System.Drawing.Point(70, 8);
            this.lbl_DocNo.Name = "lbl_DocNo";
            this.lbl_DocNo.Size = new System.Drawing.Size(60, 14);
            this.lbl_DocNo.TabIndex = 0;
            this.lbl_DocNo.Text = "收款单号：";
            // 
            // txt_DocNo
            // 
            this.txt_DocNo.Location = new System.Drawing.Point(136, 5);
            this.txt_DocNo.Name = "txt_DocNo";
            this.txt_DocNo.Size = new System.Drawing.Size(120, 20);
            this.txt_DocNo.TabIndex = 0;
            // 
            // lbl_DocDate
            // 
            this.lbl_DocDate.Location = new System.Drawing.Point(284, 8);
            this.lbl_DocDate.Name = "lbl_DocDate";
            this.lbl_DocDate.Size = new System.Drawing.Size(60, 14);
            this.lbl_DocDate.TabIndex = 0;
            this.lbl_DocDate.Text = "起始时间：";
            // 
            // txt_FromDocDate
            // 
            this.txt_FromDocDate.EditValue = null;
            this.txt_FromDocDate.Location = new System.Drawing.Point(350, 5);
            this.txt_FromDocDate.Name = "txt_FromDocDate";
            this.txt_FromDocDate.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.txt_FromDocDate.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.txt_FromDocDate.Size = new System.Drawing.Size(120, 20);
            this.txt_FromDocDate.TabIndex = 1;
            // 
            // lbl_CustomerCode
            // 
            this.lbl_CustomerCode.Location = new System.Drawing.Point(70, 32);
            this.lbl_CustomerCode.Name = "lbl_CustomerCode";
            this.lbl_CustomerCode.Size = new System.Drawing.Size(60, 14);
            this.lbl_CustomerCode.TabIndex = 0;
            this.lbl_CustomerCode.Text = "客户编号：";
            // 
            // txt_CustomerCode
            // 
            this.txt_CustomerCode.Location = new System.Drawing.Point(136, 29);
            this.txt_CustomerCode.Name = "txt_CustomerCode";
            this.txt_CustomerCode.Size = new System.Drawing.Size(120, 20);
            this.txt_CustomerCode.TabIndex = 0;
            // 
            // picSearch
            // 
            this.picSearch.Image = global::DRAROVIO.BusinessCenter.Properties.Resources.Search_48px_1187237_easyicon_net;
            this.picSearch.Location = new System.Drawing.Point(5, 2);
            this.picSearch.Name = "picSearch";
            this.picSearch.Size = new System.Drawing.Size(48, 48);
            this.picSearch.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.picSearch.TabIndex = 22;
            this.picSearch.TabStop = false;
            // 
            // btnEmpty
            // 
            this.btnEmpty.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.HotFlat;
            this.btnEmpty.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("btnEmpty.ImageOptions.SvgImage")));
            this.btnEmpty.Location = new System.Drawing.Point(585, 5);
            this.btnEmpty.Name = "btnEmpty";
            this.btnEmpty.Size = new System.Drawing.Size(90, 45);
            this.btnEmpty.TabIndex = 21;
            this.btnEmpty.Text = "清空(&E)";
            this.btnEmpty.Click += new System.EventHandler(this.btnEmpty_Click);
            // 
            // btnQuery
            // 
            this.btnQuery.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.HotFlat;
            this.btnQuery.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("btnQuery.ImageOptions.SvgImage")));
            this.btnQuery.Location = new System.Drawing.Point(489, 5);
            this.btnQuery.Name = "btnQuery";
            this.btnQuery.Size = new System.Drawing.Size(90, 45);
            this.btnQuery.TabIndex = 20;
            this.btnQuery.Text = "查询(&S)";
            this.btnQuery.Click += new System.EventHandler(this.btnQuery_Click);
            // 
            // frmFinance
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.ClientSize = new System.Drawing.Size(1009, 621);
            this.Name = "frmFinance";
            this.Text = "财务收款";
            this.Load += new System.EventHandler(this.frmFinance_Load);
            this.tpSummary.ResumeLayout(false);
            this.pnlSummary.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.tcBusiness)).EndInit();
            this.tcBusiness.ResumeLayout(false);
            this.tpDetail.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gcNavigator)).EndInit();
            this.gcNavigator.ResumeLayout(false);
            this.gcNavigator.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gcSummary)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvSummary)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repM_Remark)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repM_FlagApp)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pcEditorHeaderPanel)).EndInit();
            this.pcEditorHeaderPanel.ResumeLayout(false);
            this.pcEditorHeaderPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picNote)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pcDetailEditor)).EndInit();
            this.pcDetailEditor.ResumeLayout(false);
            this.pcDetailEditor.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtCustomerCode.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCustomerName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDocNo.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDocDate.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDocDate.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtRefDocNo.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtRefDocDate.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtRefDocDate.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTotalWT.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTotalAmount.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPrice.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtRemark.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCreationDate.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCreationDate.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCreatedBy.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gcDetail)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvDetail)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pcDetail)).EndInit();
            this.pcDetail.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pnlSearch)).EndInit();
            this.pnlSearch.ResumeLayout(false);
            this.pnlSearch.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txt_EndDocDate.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt_EndDocDate.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt_DocNo.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt_FromDocDate.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt_FromDocDate.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt_CustomerCode.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picSearch)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private DevExpress.XtraGrid.GridControl gcSummary;
        private DevExpress.XtraGrid.Views.Grid.GridView gvSummary;
        private DevExpress.XtraEditors.PanelControl pcEditorHeaderPanel;
        private DevExpress.XtraEditors.PanelControl pcDetailEditor;
        private DevExpress.XtraEditors.LabelControl lblEditorBusinessName;
        private DevExpress.XtraEditors.LabelControl lbStateName;
        private System.Windows.Forms.Label lblHSeperator;
        private System.Windows.Forms.PictureBox picNote;
        private DevExpress.XtraGrid.Columns.GridColumn colDocNo;
        private DevExpress.XtraEditors.LabelControl lblDocNo;
        private DevExpress.XtraEditors.TextEdit txtDocNo;
        private DevExpress.XtraGrid.Columns.GridColumn colDocDate;
        private DevExpress.XtraEditors.LabelControl lblDocDate;
        private DevExpress.XtraEditors.DateEdit txtDocDate;
        private DevExpress.XtraGrid.Columns.GridColumn colRefDocNo;
        private DevExpress.XtraEditors.LabelControl lblRefDocNo;
        private DevExpress.XtraEditors.TextEdit txtRefDocNo;
        private DevExpress.XtraGrid.Columns.GridColumn colRefDocDate;
        private DevExpress.XtraEditors.LabelControl lblRefDocDate;
        private DevExpress.XtraEditors.DateEdit txtRefDocDate;
        private DevExpress.XtraGrid.Columns.GridColumn colCustomerCode;
        private DevExpress.XtraEditors.LabelControl lblCustomerCode;
        private DevExpress.XtraEditors.TextEdit txtCustomerName;
        private DevExpress.XtraGrid.Columns.GridColumn colTotalWT;
        private DevExpress.XtraEditors.LabelControl lblTotalWT;
        private DevExpress.XtraEditors.TextEdit txtTotalWT;
        private DevExpress.XtraGrid.Columns.GridColumn colTotalAmount;
        private DevExpress.XtraEditors.LabelControl lblTotalAmount;
        private DevExpress.XtraEditors.TextEdit txtTotalAmount;
        private DevExpress.XtraGrid.Columns.GridColumn colPrice;
        private DevExpress.XtraEditors.LabelControl lblPrice;
        private DevExpress.XtraEditors.TextEdit txtPrice;
        private DevExpress.XtraGrid.Columns.GridColumn colRemark;
        private DevExpress.XtraEditors.LabelControl lblRemark;
        private DevExpress.XtraEditors.MemoEdit txtRemark;
        private DevExpress.XtraEditors.Repository.RepositoryItemMemoEdit repM_Remark;
        private DevExpress.XtraGrid.Columns.GridColumn colCreationDate;
        private DevExpress.XtraEditors.LabelControl lblCreationDate;
        private DevExpress.XtraEditors.DateEdit txtCreationDate;
        private DevExpress.XtraGrid.Columns.GridColumn colCreatedBy;
        private DevExpress.XtraEditors.LabelControl lblCreatedBy;
        private DevExpress.XtraEditors.TextEdit txtCreatedBy;
        private DevExpress.XtraGrid.Columns.GridColumn colFlagApp;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repM_FlagApp;
        private DevExpress.XtraGrid.GridControl gcDetail;
        private DevExpress.XtraGrid.Views.Grid.GridView gvDetail;
        private DevExpress.XtraEditors.PanelControl pcDetail;
        private DevExpress.XtraGrid.Columns.GridColumn colD_ContactNo;
        private DevExpress.XtraGrid.Columns.GridColumn colD_ColorID;
        private DevExpress.XtraGrid.Columns.GridColumn colD_ColorName;
        private DevExpress.XtraGrid.Columns.GridColumn colD_VatID;
        private DevExpress.XtraGrid.Columns.GridColumn colD_PlaneID;
        private DevExpress.XtraGrid.Columns.GridColumn colD_WoolSpec;
        private DevExpress.XtraGrid.Columns.GridColumn colD_WT;
        private DevExpress.XtraGrid.Columns.GridColumn colD_Price;
        private DevExpress.XtraGrid.Columns.GridColumn colD_Amount;
        private DevExpress.XtraGrid.Columns.GridColumn colD_Remark;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private DevExpress.XtraEditors.PanelControl pnlSearch;
        private DevExpress.XtraEditors.LabelControl lbl_DocNo;
        private DevExpress.XtraEditors.TextEdit txt_DocNo;
        private DevExpress.XtraEditors.LabelControl lbl_DocDate;
        private DevExpress.XtraEditors.DateEdit txt_FromDocDate;
        private DevExpress.XtraEditors.LabelControl lbl_CustomerCode;
        private DevExpress.XtraEditors.TextEdit txt_CustomerCode;
        private DevExpress.XtraEditors.SimpleButton btnEmpty;
        private DevExpress.XtraEditors.SimpleButton btnQuery;
        private System.Windows.Forms.PictureBox picSearch;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.DateEdit txt_EndDocDate;
        private DevExpress.XtraEditors.SimpleButton btnCompute;
        private DevExpress.XtraEditors.SimpleButton btnGetData;
        private DRAROVIO.Library.UserControls.ucDT_CustomerEditor txtCustomerCode;
        private DRAROVIO.Library.UserControls.ucOpacityImage ucOpacityImage1;
        private DevExpress.XtraGrid.Columns.GridColumn colD_BatchNo;
        private DevExpress.XtraGrid.Columns.GridColumn colPeriod;
    }
}
