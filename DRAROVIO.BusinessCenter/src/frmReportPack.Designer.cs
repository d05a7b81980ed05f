namespace DRAROVIO.BusinessCenter
{
    partial class frmReportPack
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
            this.chkNoPrint = new DevExpress.XtraEditors.CheckEdit();
            this.btnQuery = new DevExpress.XtraEditors.SimpleButton();
            this.btnEmpty = new DevExpress.XtraEditors.SimpleButton();
            this.btnPrint = new DevExpress.XtraEditors.SimpleButton();
            this.chkAll = new DevExpress.XtraEditors.CheckEdit();
            this.gcSummary = new DevExpress.XtraGrid.GridControl();
            this.gvSummary = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colFlagCheck = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colf_id = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colf_order_date = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colCustomerCode = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colCustomerName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colf_related_order_code = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colf_contract_number = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colf_WoolSpec = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colf_color_code = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colf_color_name = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colf_batch_no = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colf_stand_pack_qty = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colf_pack_wt = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colf_print_qty = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repM_FlagCheck = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.tableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pnlSearch)).BeginInit();
            this.pnlSearch.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gcSummary)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvSummary)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repM_FlagCheck)).BeginInit();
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
            this.pnlSearch.Controls.Add(this.lblFromDate);
            this.pnlSearch.Controls.Add(this.txtFromDate);
            this.pnlSearch.Controls.Add(this.lblEndDate);
            this.pnlSearch.Controls.Add(this.txtEndDate);
            this.pnlSearch.Controls.Add(this.chkNoPrint);
            this.pnlSearch.Controls.Add(this.btnQuery);
            this.pnlSearch.Controls.Add(this.btnEmpty);
            this.pnlSearch.Controls.Add(this.btnPrint);
            this.pnlSearch.Controls.Add(this.chkAll);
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
            // chkNoPrint
            // 
            this.chkNoPrint.Location = new System.Drawing.Point(210, 8);
            this.chkNoPrint.Name = "chkNoPrint";
            this.chkNoPrint.Properties.Caption = "只显示未打印的";
            this.chkNoPrint.Size = new System.Drawing.Size(186, 20);
            this.chkNoPrint.TabIndex = 3;
            // 
            // btnQuery
            // 
            this.btnQuery.Location = new System.Drawing.Point(420, 8);
            this.btnQuery.Name = "btnQuery";
            this.btnQuery.Size = new System.Drawing.Size(85, 42);
            this.btnQuery.TabIndex = 4;
            this.btnQuery.Text = "查询(&S)";
            this.btnQuery.Click += new System.EventHandler(this.btnQuery_Click);
            // 
            // btnEmpty
            // 
            this.btnEmpty.Location = new System.Drawing.Point(514, 8);
            this.btnEmpty.Name = "btnEmpty";
            this.btnEmpty.Size = new System.Drawing.Size(85, 42);
            this.btnEmpty.TabIndex = 5;
            this.btnEmpty.Text = "清空(&E)";
            this.btnEmpty.Click += new System.EventHandler(this.btnEmpty_Click);
            // 
            // btnPrint
            // 
            this.btnPrint.Location = new System.Drawing.Point(608, 8);
            this.btnPrint.Name = "btnPrint";
            this.btnPrint.Size = new System.Drawing.Size(85, 42);
            this.btnPrint.TabIndex = 6;
            this.btnPrint.Text = "打印(&P)";
            this.btnPrint.Click += new System.EventHandler(this.btnPrint_Click);
            // 
            // chkAll
            // 
            this.chkAll.Location = new System.Drawing.Point(702, 18);
            this.chkAll.Name = "chkAll";
            this.chkAll.Properties.Caption = "全选";
            this.chkAll.Size = new System.Drawing.Size(88, 20);
            this.chkAll.TabIndex = 7;
            this.chkAll.CheckedChanged += new System.EventHandler(this.chkAll_CheckedChanged);
            // 
            // gcSummary
            // 
            this.gcSummary.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gcSummary.MainView = this.gvSummary;
            this.gcSummary.Name = "gcSummary";
            this.gcSummary.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repM_FlagCheck});
            this.gcSummary.TabIndex = 8;
            this.gcSummary.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvSummary});
            // 
            // gvSummary
            // 
            this.gvSummary.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colFlagCheck,
            this.colf_id,
            this.colf_order_date,
            this.colCustomerCode,
            this.colCustomerName,
            this.colf_related_order_code,
            this.colf_contract_number,
            this.colf_WoolSpec,
            this.colf_color_code,
            this.colf_color_name,
            this.colf_batch_no,
            this.colf_stand_pack_qty,
            this.colf_pack_wt,
            this.colf_print_qty});
            this.gvSummary.GridControl = this.gcSummary;
            this.gvSummary.Name = "gvSummary";
            this.gvSummary.OptionsView.ShowGroupPanel = false;
            // 
            // colFlagCheck
            // 
            this.colFlagCheck.Caption = "选择";
            this.colFlagCheck.ColumnEdit = this.repM_FlagCheck;
            this.colFlagCheck.FieldName = "FlagCheck";
            this.colFlagCheck.Name = "colFlagCheck";
            this.colFlagCheck.Visible = true;
            this.colFlagCheck.VisibleIndex = 0;
            // 
            // colf_id
            // 
            this.colf_id.Caption = "包号";
            this.colf_id.FieldName = "f_id";
            this.colf_id.Name = "colf_id";
            this.colf_id.OptionsColumn.AllowEdit = false;
            this.colf_id.Visible = true;
            this.colf_id.VisibleIndex = 1;
            // 
            // colf_order_date
            // 
            this.colf_order_date.Caption = "日期";
            this.colf_order_date.FieldName = "f_order_date";
            this.colf_order_date.Name = "colf_order_date";
            this.colf_order_date.OptionsColumn.AllowEdit = false;
            this.colf_order_date.Visible = true;
            this.colf_order_date.VisibleIndex = 2;
            // 
            // colCustomerCode
            // 
            this.colCustomerCode.Caption = "客户编号";
            this.colCustomerCode.FieldName = "CustomerCode";
            this.colCustomerCode.Name = "colCustomerCode";
            this.colCustomerCode.OptionsColumn.AllowEdit = false;
            this.colCustomerCode.Visible = true;
            this.colCustomerCode.VisibleIndex = 3;
            // 
            // colCustomerName
            // 
            this.colCustomerName.Caption = "客户名称";
            this.colCustomerName.FieldName = "CustomerName";
            this.colCustomerName.Name = "colCustomerName";
            this.colCustomerName.OptionsColumn.AllowEdit = false;
            this.colCustomerName.Visible = true;
            this.colCustomerName.VisibleIndex = 4;
            // 
            // colf_related_order_code
            // 
            this.colf_related_order_code.Caption = "订单号";
            this.colf_related_order_code.FieldName = "f_related_order_code";
            this.colf_related_order_code.Name = "colf_related_order_code";
            this.colf_related_order_code.OptionsColumn.AllowEdit = false;
            this.colf_related_order_code.Visible = true;
            this.colf_related_order_code.VisibleIndex = 5;
            // 
            // colf_contract_number
            // 
            this.colf_contract_number.Caption = "合同号";
            this.colf_contract_number.FieldName = "f_contract_number";
            this.colf_contract_number.Name = "colf_contract_number";
            this.colf_contract_number.OptionsColumn.AllowEdit = false;
            this.colf_contract_number.Visible = true;
            this.colf_contract_number.VisibleIndex = 6;
            // 
            // colf_WoolSpec
            // 
            this.colf_WoolSpec.Caption = "规格";
            this.colf_WoolSpec.FieldName = "f_WoolSpec";
            this.colf_WoolSpec.Name = "colf_WoolSpec";
            this.colf_WoolSpec.OptionsColumn.AllowEdit = false;
            this.colf_WoolSpec.Visible = true;
            this.colf_WoolSpec.VisibleIndex = 7;
            // 
            // colf_color_code
            // 
            this.colf_color_code.Caption = "色号";
            this.colf_color_code.FieldName = "f_color_code";
            this.colf_color_code.Name = "colf_color_code";
            this.colf_color_code.OptionsColumn.AllowEdit = false;
            this.colf_color_code.Visible = true;
            this.colf_color_code.VisibleIndex = 8;
            // 
            // colf_color_name
            // 
            this.colf_color_name.Caption = "颜色";
            this.colf_color_name.FieldName = "f_color_name";
            this.colf_color_name.Name = "colf_color_name";
            this.colf_color_name.OptionsColumn.AllowEdit = false;
            this.colf_color_name.Visible = true;
            this.colf_color_name.VisibleIndex = 9;
            // 
            // colf_batch_no
            // 
            this.colf_batch_no.Caption = "批号";
            this.colf_batch_no.FieldName = "f_batch_no";
            this.colf_batch_no.Name = "colf_batch_no";
            this.colf_batch_no.OptionsColumn.AllowEdit = false;
            this.colf_batch_no.Visible = true;
            this.colf_batch_no.VisibleIndex = 10;
            // 
            // colf_stand_pack_qty
            // 
            this.colf_stand_pack_qty.Caption = "件数";
            this.colf_stand_pack_qty.FieldName = "f_stand_pack_qty";
            this.colf_stand_pack_qty.Name = "colf_stand_pack_qty";
            this.colf_stand_pack_qty.OptionsColumn.AllowEdit = false;
            this.colf_stand_pack_qty.Visible = true;
            this.colf_stand_pack_qty.VisibleIndex = 11;
            // 
            // colf_pack_wt
            // 
            this.colf_pack_wt.Caption = "净重";
            this.colf_pack_wt.FieldName = "f_pack_wt";
            this.colf_pack_wt.Name = "colf_pack_wt";
            this.colf_pack_wt.OptionsColumn.AllowEdit = false;
            this.colf_pack_wt.Visible = true;
            this.colf_pack_wt.VisibleIndex = 12;
            // 
            // colf_print_qty
            // 
            this.colf_print_qty.Caption = "打印次数";
            this.colf_print_qty.FieldName = "f_print_qty";
            this.colf_print_qty.Name = "colf_print_qty";
            this.colf_print_qty.OptionsColumn.AllowEdit = false;
            this.colf_print_qty.Visible = true;
            this.colf_print_qty.VisibleIndex = 13;
            // 
            // repM_FlagCheck
            // 
            this.repM_FlagCheck.Name = "repM_FlagCheck";
            // 
            // frmReportPack
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1100, 600);
            this.Controls.Add(this.tableLayoutPanel1);
            this.Name = "frmReportPack";
            this.Text = "包装数据";
            this.Load += new System.EventHandler(this.frmReportPack_Load);
            this.tableLayoutPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pnlSearch)).EndInit();
            this.pnlSearch.ResumeLayout(false);
            this.pnlSearch.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gcSummary)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvSummary)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repM_FlagCheck)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private DevExpress.XtraEditors.PanelControl pnlSearch;
        private DevExpress.XtraEditors.LabelControl lblFromDate;
        private DevExpress.XtraEditors.DateEdit txtFromDate;
        private DevExpress.XtraEditors.LabelControl lblEndDate;
        private DevExpress.XtraEditors.DateEdit txtEndDate;
        private DevExpress.XtraEditors.CheckEdit chkNoPrint;
        private DevExpress.XtraEditors.SimpleButton btnQuery;
        private DevExpress.XtraEditors.SimpleButton btnEmpty;
        private DevExpress.XtraEditors.SimpleButton btnPrint;
        private DevExpress.XtraEditors.CheckEdit chkAll;
        private DevExpress.XtraGrid.GridControl gcSummary;
        private DevExpress.XtraGrid.Views.Grid.GridView gvSummary;
        private DevExpress.XtraGrid.Columns.GridColumn colFlagCheck;
        private DevExpress.XtraGrid.Columns.GridColumn colf_id;
        private DevExpress.XtraGrid.Columns.GridColumn colf_order_date;
        private DevExpress.XtraGrid.Columns.GridColumn colCustomerCode;
        private DevExpress.XtraGrid.Columns.GridColumn colCustomerName;
        private DevExpress.XtraGrid.Columns.GridColumn colf_related_order_code;
        private DevExpress.XtraGrid.Columns.GridColumn colf_contract_number;
        private DevExpress.XtraGrid.Columns.GridColumn colf_WoolSpec;
        private DevExpress.XtraGrid.Columns.GridColumn colf_color_code;
        private DevExpress.XtraGrid.Columns.GridColumn colf_color_name;
        private DevExpress.XtraGrid.Columns.GridColumn colf_batch_no;
        private DevExpress.XtraGrid.Columns.GridColumn colf_stand_pack_qty;
        private DevExpress.XtraGrid.Columns.GridColumn colf_pack_wt;
        private DevExpress.XtraGrid.Columns.GridColumn colf_print_qty;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repM_FlagCheck;
    }
}
