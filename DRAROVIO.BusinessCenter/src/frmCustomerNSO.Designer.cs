namespace DRAROVIO.BusinessCenter
{
    partial class frmCustomerNSO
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
            this.lblCustomerCode = new DevExpress.XtraEditors.LabelControl();
            this.txtCustomerCode = new DRAROVIO.Library.UserControls.ucDT_CustomerEditor();
            this.btnQuery = new DevExpress.XtraEditors.SimpleButton();
            this.btnEmpty = new DevExpress.XtraEditors.SimpleButton();
            this.gcSummary = new DevExpress.XtraGrid.GridControl();
            this.gvSummary = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colPlaneID = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colDocDate = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colVatID = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colVatSort = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colContactNo = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colCustomerCode = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colCustomerName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colWoolSpec = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colColorID = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colColorName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colWT = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colSync_SOQty = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colNSUWT = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colStatusName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.tableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pnlSearch)).BeginInit();
            this.pnlSearch.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gcSummary)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvSummary)).BeginInit();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.pnlSearch, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.gcSummary, 0, 1);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 2;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 60F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(1100, 600);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // pnlSearch
            // 
            this.pnlSearch.Controls.Add(this.lblCustomerCode);
            this.pnlSearch.Controls.Add(this.txtCustomerCode);
            this.pnlSearch.Controls.Add(this.btnQuery);
            this.pnlSearch.Controls.Add(this.btnEmpty);
            this.pnlSearch.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlSearch.Name = "pnlSearch";
            this.pnlSearch.TabIndex = 0;
            // 
            // lblCustomerCode
            // 
            this.lblCustomerCode.Location = new System.Drawing.Point(10, 11);
            this.lblCustomerCode.Name = "lblCustomerCode";
            this.lblCustomerCode.Text = "客户编号：";
            // 
            // txtCustomerCode
            // 
            this.txtCustomerCode.Location = new System.Drawing.Point(76, 8);
            this.txtCustomerCode.Name = "txtCustomerCode";
            this.txtCustomerCode.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.txtCustomerCode.Size = new System.Drawing.Size(120, 20);
            this.txtCustomerCode.TabIndex = 1;
            // 
            // btnQuery
            // 
            this.btnQuery.Location = new System.Drawing.Point(220, 8);
            this.btnQuery.Name = "btnQuery";
            this.btnQuery.Size = new System.Drawing.Size(85, 42);
            this.btnQuery.TabIndex = 2;
            this.btnQuery.Text = "查询(&S)";
            this.btnQuery.Click += new System.EventHandler(this.btnQuery_Click);
            // 
            // btnEmpty
            // 
            this.btnEmpty.Location = new System.Drawing.Point(314, 8);
            this.btnEmpty.Name = "btnEmpty";
            this.btnEmpty.Size = new System.Drawing.Size(85, 42);
            this.btnEmpty.TabIndex = 3;
            this.btnEmpty.Text = "清空(&E)";
            this.btnEmpty.Click += new System.EventHandler(this.btnEmpty_Click);
            // 
            // gcSummary
            // 
            this.gcSummary.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gcSummary.MainView = this.gvSummary;
            this.gcSummary.Name = "gcSummary";
            this.gcSummary.TabIndex = 4;
            this.gcSummary.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvSummary});
            // 
            // gvSummary
            // 
            this.gvSummary.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colPlaneID,
            this.colDocDate,
            this.colVatID,
            this.colVatSort,
            this.colContactNo,
            this.colCustomerCode,
            this.colCustomerName,
            this.colWoolSpec,
            this.colColorID,
            this.colColorName,
            this.colWT,
            this.colSync_SOQty,
            this.colNSUWT,
            this.colStatusName});
            this.gvSummary.GridControl = this.gcSummary;
            this.gvSummary.Name = "gvSummary";
            this.gvSummary.OptionsBehavior.Editable = false;
            this.gvSummary.OptionsView.ShowGroupPanel = false;
            // 
            // colPlaneID
            // 
            this.colPlaneID.Caption = "排缸单号";
            this.colPlaneID.FieldName = "PlaneID";
            this.colPlaneID.Name = "colPlaneID";
            this.colPlaneID.Visible = true;
            this.colPlaneID.VisibleIndex = 0;
            // 
            // colDocDate
            // 
            this.colDocDate.Caption = "排缸日期";
            this.colDocDate.FieldName = "DocDate";
            this.colDocDate.Name = "colDocDate";
            this.colDocDate.Visible = true;
            this.colDocDate.VisibleIndex = 1;
            // 
            // colVatID
            // 
            this.colVatID.Caption = "缸号";
            this.colVatID.FieldName = "VatID";
            this.colVatID.Name = "colVatID";
            this.colVatID.Visible = true;
            this.colVatID.VisibleIndex = 2;
            // 
            // colVatSort
            // 
            this.colVatSort.Caption = "缸次";
            this.colVatSort.FieldName = "VatSort";
            this.colVatSort.Name = "colVatSort";
            this.colVatSort.Visible = true;
            this.colVatSort.VisibleIndex = 3;
            // 
            // colContactNo
            // 
            this.colContactNo.Caption = "合同号";
            this.colContactNo.FieldName = "ContactNo";
            this.colContactNo.Name = "colContactNo";
            this.colContactNo.Visible = true;
            this.colContactNo.VisibleIndex = 4;
            // 
            // colCustomerCode
            // 
            this.colCustomerCode.Caption = "客户编号";
            this.colCustomerCode.FieldName = "CustomerCode";
            this.colCustomerCode.Name = "colCustomerCode";
            this.colCustomerCode.Visible = true;
            this.colCustomerCode.VisibleIndex = 5;
            // 
            // colCustomerName
            // 
            this.colCustomerName.Caption = "客户名称";
            this.colCustomerName.FieldName = "CustomerName";
            this.colCustomerName.Name = "colCustomerName";
            this.colCustomerName.Visible = true;
            this.colCustomerName.VisibleIndex = 6;
            // 
            // colWoolSpec
            // 
            this.colWoolSpec.Caption = "规格";
            this.colWoolSpec.FieldName = "WoolSpec";
            this.colWoolSpec.Name = "colWoolSpec";
            this.colWoolSpec.Visible = true;
            this.colWoolSpec.VisibleIndex = 7;
            // 
            // colColorID
            // 
            this.colColorID.Caption = "色号";
            this.colColorID.FieldName = "ColorID";
            this.colColorID.Name = "colColorID";
            this.colColorID.Visible = true;
            this.colColorID.VisibleIndex = 8;
            // 
            // colColorName
            // 
            this.colColorName.Caption = "颜色";
            this.colColorName.FieldName = "ColorName";
            this.colColorName.Name = "colColorName";
            this.colColorName.Visible = true;
            this.colColorName.VisibleIndex = 9;
            // 
            // colWT
            // 
            this.colWT.Caption = "排缸重量";
            this.colWT.FieldName = "WT";
            this.colWT.Name = "colWT";
            this.colWT.Visible = true;
            this.colWT.VisibleIndex = 10;
            // 
            // colSync_SOQty
            // 
            this.colSync_SOQty.Caption = "已出库重量";
            this.colSync_SOQty.FieldName = "Sync_SOQty";
            this.colSync_SOQty.Name = "colSync_SOQty";
            this.colSync_SOQty.Visible = true;
            this.colSync_SOQty.VisibleIndex = 11;
            // 
            // colNSUWT
            // 
            this.colNSUWT.Caption = "未发货重量";
            this.colNSUWT.FieldName = "NSUWT";
            this.colNSUWT.Name = "colNSUWT";
            this.colNSUWT.Visible = true;
            this.colNSUWT.VisibleIndex = 12;
            // 
            // colStatusName
            // 
            this.colStatusName.Caption = "状态";
            this.colStatusName.FieldName = "StatusName";
            this.colStatusName.Name = "colStatusName";
            this.colStatusName.Visible = true;
            this.colStatusName.VisibleIndex = 13;
            // 
            // frmCustomerNSO
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1100, 600);
            this.Controls.Add(this.tableLayoutPanel1);
            this.Name = "frmCustomerNSO";
            this.Text = "未发货情况";
            this.Load += new System.EventHandler(this.frmCustomerNSO_Load);
            this.tableLayoutPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pnlSearch)).EndInit();
            this.pnlSearch.ResumeLayout(false);
            this.pnlSearch.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gcSummary)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvSummary)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private DevExpress.XtraEditors.PanelControl pnlSearch;
        private DevExpress.XtraEditors.LabelControl lblCustomerCode;
        private DRAROVIO.Library.UserControls.ucDT_CustomerEditor txtCustomerCode;
        private DevExpress.XtraEditors.SimpleButton btnQuery;
        private DevExpress.XtraEditors.SimpleButton btnEmpty;
        private DevExpress.XtraGrid.GridControl gcSummary;
        private DevExpress.XtraGrid.Views.Grid.GridView gvSummary;
        private DevExpress.XtraGrid.Columns.GridColumn colPlaneID;
        private DevExpress.XtraGrid.Columns.GridColumn colDocDate;
        private DevExpress.XtraGrid.Columns.GridColumn colVatID;
        private DevExpress.XtraGrid.Columns.GridColumn colVatSort;
        private DevExpress.XtraGrid.Columns.GridColumn colContactNo;
        private DevExpress.XtraGrid.Columns.GridColumn colCustomerCode;
        private DevExpress.XtraGrid.Columns.GridColumn colCustomerName;
        private DevExpress.XtraGrid.Columns.GridColumn colWoolSpec;
        private DevExpress.XtraGrid.Columns.GridColumn colColorID;
        private DevExpress.XtraGrid.Columns.GridColumn colColorName;
        private DevExpress.XtraGrid.Columns.GridColumn colWT;
        private DevExpress.XtraGrid.Columns.GridColumn colSync_SOQty;
        private DevExpress.XtraGrid.Columns.GridColumn colNSUWT;
        private DevExpress.XtraGrid.Columns.GridColumn colStatusName;
    }
}
