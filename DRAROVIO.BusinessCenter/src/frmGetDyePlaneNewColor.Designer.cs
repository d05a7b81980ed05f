namespace DRAROVIO.BusinessCenter
{
    partial class frmGetDyePlaneNewColor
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.pnlSearch = new DevExpress.XtraEditors.PanelControl();
            this.lblFromDate = new DevExpress.XtraEditors.LabelControl();
            this.txtFromDate = new DevExpress.XtraEditors.DateEdit();
            this.lblEndDate = new DevExpress.XtraEditors.LabelControl();
            this.txtEndDate = new DevExpress.XtraEditors.DateEdit();
            this.btnQuery = new DevExpress.XtraEditors.SimpleButton();
            this.btnEmpty = new DevExpress.XtraEditors.SimpleButton();
            this.gcSummary = new DevExpress.XtraGrid.GridControl();
            this.gvSummary = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colCustomerCode = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colCustomerName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colWoolSpec = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colColorID = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colColorName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colVatCount = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colWT = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colSOWT = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colNSUWT = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcDye = new DevExpress.XtraGrid.GridControl();
            this.gvDye = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colDyeName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colDyeTotalWT = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colDyeVatCount = new DevExpress.XtraGrid.Columns.GridColumn();
            this.tableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pnlSearch)).BeginInit();
            this.pnlSearch.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gcSummary)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvSummary)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gcDye)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvDye)).BeginInit();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.pnlSearch, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.gcSummary, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.gcDye, 0, 2);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 3;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 60F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 60F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 40F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(1100, 600);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // pnlSearch
            // 
            this.pnlSearch.Controls.Add(this.lblFromDate);
            this.pnlSearch.Controls.Add(this.txtFromDate);
            this.pnlSearch.Controls.Add(this.lblEndDate);
            this.pnlSearch.Controls.Add(this.txtEndDate);
            this.pnlSearch.Controls.Add(this.btnQuery);
            this.pnlSearch.Controls.Add(this.btnEmpty);
            this.pnlSearch.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlSearch.Name = "pnlSearch";
            this.pnlSearch.TabIndex = 0;
            // 
            // lblFromDate
            // 
            this.lblFromDate.Location = new System.Drawing.Point(10, 11);
            this.lblFromDate.Name = "lblFromDate";
            this.lblFromDate.Text = "开始日期：";
            // 
            // txtFromDate
            // 
            this.txtFromDate.Location = new System.Drawing.Point(76, 8);
            this.txtFromDate.Name = "txtFromDate";
            this.txtFromDate.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.txtFromDate.Size = new System.Drawing.Size(120, 20);
            this.txtFromDate.TabIndex = 1;
            // 
            // lblEndDate
            // 
            this.lblEndDate.Location = new System.Drawing.Point(10, 35);
            this.lblEndDate.Name = "lblEndDate";
            this.lblEndDate.Text = "截止日期：";
            // 
            // txtEndDate
            // 
            this.txtEndDate.Location = new System.Drawing.Point(76, 32);
            this.txtEndDate.Name = "txtEndDate";
            this.txtEndDate.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.txtEndDate.Size = new System.Drawing.Size(120, 20);
            this.txtEndDate.TabIndex = 2;
            // 
            // btnQuery
            // 
            this.btnQuery.Location = new System.Drawing.Point(220, 8);
            this.btnQuery.Name = "btnQuery";
            this.btnQuery.Size = new System.Drawing.Size(85, 42);
            this.btnQuery.TabIndex = 3;
            this.btnQuery.Text = "查询(&S)";
            this.btnQuery.Click += new System.EventHandler(this.btnQuery_Click);
            // 
            // btnEmpty
            // 
            this.btnEmpty.Location = new System.Drawing.Point(314, 8);
            this.btnEmpty.Name = "btnEmpty";
            this.btnEmpty.Size = new System.Drawing.Size(85, 42);
            this.btnEmpty.TabIndex = 4;
            this.btnEmpty.Text = "清空(&E)";
            this.btnEmpty.Click += new System.EventHandler(this.btnEmpty_Click);
            // 
            // gcSummary
            // 
            this.gcSummary.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gcSummary.MainView = this.gvSummary;
            this.gcSummary.Name = "gcSummary";
            this.gcSummary.TabIndex = 5;
            this.gcSummary.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvSummary});
            // 
            // gvSummary
            // 
            this.gvSummary.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colCustomerCode,
            this.colCustomerName,
            this.colWoolSpec,
            this.colColorID,
            this.colColorName,
            this.colVatCount,
            this.colWT,
            this.colSOWT,
            this.colNSUWT});
            this.gvSummary.GridControl = this.gcSummary;
            this.gvSummary.Name = "gvSummary";
            this.gvSummary.OptionsBehavior.Editable = false;
            this.gvSummary.OptionsView.ShowGroupPanel = false;
            // 
            // colCustomerCode
            // 
            this.colCustomerCode.Caption = "客户编号";
            this.colCustomerCode.FieldName = "CustomerCode";
            this.colCustomerCode.Name = "colCustomerCode";
            this.colCustomerCode.Visible = true;
            this.colCustomerCode.VisibleIndex = 0;
            // 
            // colCustomerName
            // 
            this.colCustomerName.Caption = "客户名称";
            this.colCustomerName.FieldName = "CustomerName";
            this.colCustomerName.Name = "colCustomerName";
            this.colCustomerName.Visible = true;
            this.colCustomerName.VisibleIndex = 1;
            // 
            // colWoolSpec
            // 
            this.colWoolSpec.Caption = "规格";
            this.colWoolSpec.FieldName = "WoolSpec";
            this.colWoolSpec.Name = "colWoolSpec";
            this.colWoolSpec.Visible = true;
            this.colWoolSpec.VisibleIndex = 2;
            // 
            // colColorID
            // 
            this.colColorID.Caption = "色号";
            this.colColorID.FieldName = "ColorID";
            this.colColorID.Name = "colColorID";
            this.colColorID.Visible = true;
            this.colColorID.VisibleIndex = 3;
            // 
            // colColorName
            // 
            this.colColorName.Caption = "颜色";
            this.colColorName.FieldName = "ColorName";
            this.colColorName.Name = "colColorName";
            this.colColorName.Visible = true;
            this.colColorName.VisibleIndex = 4;
            // 
            // colVatCount
            // 
            this.colVatCount.Caption = "缸数";
            this.colVatCount.FieldName = "VatCount";
            this.colVatCount.Name = "colVatCount";
            this.colVatCount.Visible = true;
            this.colVatCount.VisibleIndex = 5;
            // 
            // colWT
            // 
            this.colWT.Caption = "排缸重量";
            this.colWT.FieldName = "WT";
            this.colWT.Name = "colWT";
            this.colWT.Visible = true;
            this.colWT.VisibleIndex = 6;
            // 
            // colSOWT
            // 
            this.colSOWT.Caption = "已出库重量";
            this.colSOWT.FieldName = "SOWT";
            this.colSOWT.Name = "colSOWT";
            this.colSOWT.Visible = true;
            this.colSOWT.VisibleIndex = 7;
            // 
            // colNSUWT
            // 
            this.colNSUWT.Caption = "未发货重量";
            this.colNSUWT.FieldName = "NSUWT";
            this.colNSUWT.Name = "colNSUWT";
            this.colNSUWT.Visible = true;
            this.colNSUWT.VisibleIndex = 8;
            // 
            // gcDye
            // 
            this.gcDye.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gcDye.MainView = this.gvDye;
            this.gcDye.Name = "gcDye";
            this.gcDye.TabIndex = 6;
            this.gcDye.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvDye});
            // 
            // gvDye
            // 
            this.gvDye.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colDyeName,
            this.colDyeTotalWT,
            this.colDyeVatCount});
            this.gvDye.GridControl = this.gcDye;
            this.gvDye.Name = "gvDye";
            this.gvDye.OptionsBehavior.Editable = false;
            this.gvDye.OptionsView.ShowGroupPanel = false;
            // 
            // colDyeName
            // 
            this.colDyeName.Caption = "染料";
            this.colDyeName.FieldName = "DyeName";
            this.colDyeName.Name = "colDyeName";
            this.colDyeName.Visible = true;
            this.colDyeName.VisibleIndex = 0;
            // 
            // colDyeTotalWT
            // 
            this.colDyeTotalWT.Caption = "用量";
            this.colDyeTotalWT.FieldName = "TotalWT";
            this.colDyeTotalWT.Name = "colDyeTotalWT";
            this.colDyeTotalWT.Visible = true;
            this.colDyeTotalWT.VisibleIndex = 1;
            // 
            // colDyeVatCount
            // 
            this.colDyeVatCount.Caption = "缸数";
            this.colDyeVatCount.FieldName = "VatCount";
            this.colDyeVatCount.Name = "colDyeVatCount";
            this.colDyeVatCount.Visible = true;
            this.colDyeVatCount.VisibleIndex = 2;
            // 
            // frmGetDyePlaneNewColor
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1100, 600);
            this.Controls.Add(this.tableLayoutPanel1);
            this.Name = "frmGetDyePlaneNewColor";
            this.Text = "染料统计";
            this.Load += new System.EventHandler(this.frmGetDyePlaneNewColor_Load);
            this.tableLayoutPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pnlSearch)).EndInit();
            this.pnlSearch.ResumeLayout(false);
            this.pnlSearch.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gcSummary)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvSummary)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gcDye)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvDye)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private DevExpress.XtraEditors.PanelControl pnlSearch;
        private DevExpress.XtraEditors.LabelControl lblFromDate;
        private DevExpress.XtraEditors.DateEdit txtFromDate;
        private DevExpress.XtraEditors.LabelControl lblEndDate;
        private DevExpress.XtraEditors.DateEdit txtEndDate;
        private DevExpress.XtraEditors.SimpleButton btnQuery;
        private DevExpress.XtraEditors.SimpleButton btnEmpty;
        private DevExpress.XtraGrid.GridControl gcSummary;
        private DevExpress.XtraGrid.Views.Grid.GridView gvSummary;
        private DevExpress.XtraGrid.Columns.GridColumn colCustomerCode;
        private DevExpress.XtraGrid.Columns.GridColumn colCustomerName;
        private DevExpress.XtraGrid.Columns.GridColumn colWoolSpec;
        private DevExpress.XtraGrid.Columns.GridColumn colColorID;
        private DevExpress.XtraGrid.Columns.GridColumn colColorName;
        private DevExpress.XtraGrid.Columns.GridColumn colVatCount;
        private DevExpress.XtraGrid.Columns.GridColumn colWT;
        private DevExpress.XtraGrid.Columns.GridColumn colSOWT;
        private DevExpress.XtraGrid.Columns.GridColumn colNSUWT;
        private DevExpress.XtraGrid.GridControl gcDye;
        private DevExpress.XtraGrid.Views.Grid.GridView gvDye;
        private DevExpress.XtraGrid.Columns.GridColumn colDyeName;
        private DevExpress.XtraGrid.Columns.GridColumn colDyeTotalWT;
        private DevExpress.XtraGrid.Columns.GridColumn colDyeVatCount;
    }
}
