namespace DRAROVIO.BusinessCenter
{
    partial class frmReportTransferDetail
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
            this.lblCustomerF = new DevExpress.XtraEditors.LabelControl();
            this.txtCustomerF = new DRAROVIO.Library.UserControls.ucDT_CustomerEditor();
            this.lblCustomerT = new DevExpress.XtraEditors.LabelControl();
            this.txtCustomerT = new DRAROVIO.Library.UserControls.ucDT_CustomerEditor();
            this.lblWoolSpec = new DevExpress.XtraEditors.LabelControl();
            this.txtWoolSpec = new DevExpress.XtraEditors.TextEdit();
            this.btnQuery = new DevExpress.XtraEditors.SimpleButton();
            this.btnEmpty = new DevExpress.XtraEditors.SimpleButton();
            this.gcSummary = new DevExpress.XtraGrid.GridControl();
            this.gvSummary = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colDocNo = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colDocDate = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colCustomerCodeO = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colCustomerNameOut = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colCustomerCodeI = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colCustomerNameInt = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colWoolSpec = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colWT = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colFlagApp = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colRemark = new DevExpress.XtraGrid.Columns.GridColumn();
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
            this.pnlSearch.Controls.Add(this.lblFromDate);
            this.pnlSearch.Controls.Add(this.txtFromDate);
            this.pnlSearch.Controls.Add(this.lblEndDate);
            this.pnlSearch.Controls.Add(this.txtEndDate);
            this.pnlSearch.Controls.Add(this.lblCustomerF);
            this.pnlSearch.Controls.Add(this.txtCustomerF);
            this.pnlSearch.Controls.Add(this.lblCustomerT);
            this.pnlSearch.Controls.Add(this.txtCustomerT);
            this.pnlSearch.Controls.Add(this.lblWoolSpec);
            this.pnlSearch.Controls.Add(this.txtWoolSpec);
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
            // lblCustomerF
            // 
            this.lblCustomerF.Location = new System.Drawing.Point(210, 11);
            this.lblCustomerF.Name = "lblCustomerF";
            this.lblCustomerF.Text = "调出客户：";
            // 
            // txtCustomerF
            // 
            this.txtCustomerF.Location = new System.Drawing.Point(276, 8);
            this.txtCustomerF.Name = "txtCustomerF";
            this.txtCustomerF.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.txtCustomerF.Size = new System.Drawing.Size(120, 20);
            this.txtCustomerF.TabIndex = 3;
            // 
            // lblCustomerT
            // 
            this.lblCustomerT.Location = new System.Drawing.Point(210, 35);
            this.lblCustomerT.Name = "lblCustomerT";
            this.lblCustomerT.Text = "调入客户：";
            // 
            // txtCustomerT
            // 
            this.txtCustomerT.Location = new System.Drawing.Point(276, 32);
            this.txtCustomerT.Name = "txtCustomerT";
            this.txtCustomerT.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.txtCustomerT.Size = new System.Drawing.Size(120, 20);
            this.txtCustomerT.TabIndex = 4;
            // 
            // lblWoolSpec
            // 
            this.lblWoolSpec.Location = new System.Drawing.Point(410, 11);
            this.lblWoolSpec.Name = "lblWoolSpec";
            this.lblWoolSpec.Text = "规格：";
            // 
            // txtWoolSpec
            // 
            this.txtWoolSpec.Location = new System.Drawing.Point(476, 8);
            this.txtWoolSpec.Name = "txtWoolSpec";
            this.txtWoolSpec.Size = new System.Drawing.Size(120, 20);
            this.txtWoolSpec.TabIndex = 5;
            // 
            // btnQuery
            // 
            this.btnQuery.Location = new System.Drawing.Point(620, 8);
            this.btnQuery.Name = "btnQuery";
            this.btnQuery.Size = new System.Drawing.Size(85, 42);
            this.btnQuery.TabIndex = 6;
            this.btnQuery.Text = "查询(&S)";
            this.btnQuery.Click += new System.EventHandler(this.btnQuery_Click);
            // 
            // btnEmpty
            // 
            this.btnEmpty.Location = new System.Drawing.Point(714, 8);
            this.btnEmpty.Name = "btnEmpty";
            this.btnEmpty.Size = new System.Drawing.Size(85, 42);
            this.btnEmpty.TabIndex = 7;
            this.btnEmpty.Text = "清空(&E)";
            this.btnEmpty.Click += new System.EventHandler(this.btnEmpty_Click);
            // 
            // gcSummary
            // 
            this.gcSummary.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gcSummary.MainView = this.gvSummary;
            this.gcSummary.Name = "gcSummary";
            this.gcSummary.TabIndex = 8;
            this.gcSummary.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvSummary});
            // 
            // gvSummary
            // 
            this.gvSummary.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colDocNo,
            this.colDocDate,
            this.colCustomerCodeO,
            this.colCustomerNameOut,
            this.colCustomerCodeI,
            this.colCustomerNameInt,
            this.colWoolSpec,
            this.colWT,
            this.colFlagApp,
            this.colRemark});
            this.gvSummary.GridControl = this.gcSummary;
            this.gvSummary.Name = "gvSummary";
            this.gvSummary.OptionsBehavior.Editable = false;
            this.gvSummary.OptionsView.ShowGroupPanel = false;
            // 
            // colDocNo
            // 
            this.colDocNo.Caption = "调拨单号";
            this.colDocNo.FieldName = "DocNo";
            this.colDocNo.Name = "colDocNo";
            this.colDocNo.Visible = true;
            this.colDocNo.VisibleIndex = 0;
            // 
            // colDocDate
            // 
            this.colDocDate.Caption = "日期";
            this.colDocDate.FieldName = "DocDate";
            this.colDocDate.Name = "colDocDate";
            this.colDocDate.Visible = true;
            this.colDocDate.VisibleIndex = 1;
            // 
            // colCustomerCodeO
            // 
            this.colCustomerCodeO.Caption = "调出客户";
            this.colCustomerCodeO.FieldName = "CustomerCodeO";
            this.colCustomerCodeO.Name = "colCustomerCodeO";
            this.colCustomerCodeO.Visible = true;
            this.colCustomerCodeO.VisibleIndex = 2;
            // 
            // colCustomerNameOut
            // 
            this.colCustomerNameOut.Caption = "调出客户名称";
            this.colCustomerNameOut.FieldName = "CustomerNameOut";
            this.colCustomerNameOut.Name = "colCustomerNameOut";
            this.colCustomerNameOut.Visible = true;
            this.colCustomerNameOut.VisibleIndex = 3;
            // 
            // colCustomerCodeI
            // 
            this.colCustomerCodeI.Caption = "调入客户";
            this.colCustomerCodeI.FieldName = "CustomerCodeI";
            this.colCustomerCodeI.Name = "colCustomerCodeI";
            this.colCustomerCodeI.Visible = true;
            this.colCustomerCodeI.VisibleIndex = 4;
            // 
            // colCustomerNameInt
            // 
            this.colCustomerNameInt.Caption = "调入客户名称";
            this.colCustomerNameInt.FieldName = "CustomerNameInt";
            this.colCustomerNameInt.Name = "colCustomerNameInt";
            this.colCustomerNameInt.Visible = true;
            this.colCustomerNameInt.VisibleIndex = 5;
            // 
            // colWoolSpec
            // 
            this.colWoolSpec.Caption = "规格";
            this.colWoolSpec.FieldName = "WoolSpec";
            this.colWoolSpec.Name = "colWoolSpec";
            this.colWoolSpec.Visible = true;
            this.colWoolSpec.VisibleIndex = 6;
            // 
            // colWT
            // 
            this.colWT.Caption = "重量";
            this.colWT.FieldName = "WT";
            this.colWT.Name = "colWT";
            this.colWT.Visible = true;
            this.colWT.VisibleIndex = 7;
            // 
            // colFlagApp
            // 
            this.colFlagApp.Caption = "审核";
            this.colFlagApp.FieldName = "FlagApp";
            this.colFlagApp.Name = "colFlagApp";
            this.colFlagApp.Visible = true;
            this.colFlagApp.VisibleIndex = 8;
            // 
            // colRemark
            // 
            this.colRemark.Caption = "备注";
            this.colRemark.FieldName = "Remark";
            this.colRemark.Name = "colRemark";
            this.colRemark.Visible = true;
            this.colRemark.VisibleIndex = 9;
            // 
            // frmReportTransferDetail
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1100, 600);
            this.Controls.Add(this.tableLayoutPanel1);
            this.Name = "frmReportTransferDetail";
            this.Text = "调拨明细报表";
            this.Load += new System.EventHandler(this.frmReportTransferDetail_Load);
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
        private DevExpress.XtraEditors.LabelControl lblFromDate;
        private DevExpress.XtraEditors.DateEdit txtFromDate;
        private DevExpress.XtraEditors.LabelControl lblEndDate;
        private DevExpress.XtraEditors.DateEdit txtEndDate;
        private DevExpress.XtraEditors.LabelControl lblCustomerF;
        private DRAROVIO.Library.UserControls.ucDT_CustomerEditor txtCustomerF;
        private DevExpress.XtraEditors.LabelControl lblCustomerT;
        private DRAROVIO.Library.UserControls.ucDT_CustomerEditor txtCustomerT;
        private DevExpress.XtraEditors.LabelControl lblWoolSpec;
        private DevExpress.XtraEditors.TextEdit txtWoolSpec;
        private DevExpress.XtraEditors.SimpleButton btnQuery;
        private DevExpress.XtraEditors.SimpleButton btnEmpty;
        private DevExpress.XtraGrid.GridControl gcSummary;
        private DevExpress.XtraGrid.Views.Grid.GridView gvSummary;
        private DevExpress.XtraGrid.Columns.GridColumn colDocNo;
        private DevExpress.XtraGrid.Columns.GridColumn colDocDate;
        private DevExpress.XtraGrid.Columns.GridColumn colCustomerCodeO;
        private DevExpress.XtraGrid.Columns.GridColumn colCustomerNameOut;
        private DevExpress.XtraGrid.Columns.GridColumn colCustomerCodeI;
        private DevExpress.XtraGrid.Columns.GridColumn colCustomerNameInt;
        private DevExpress.XtraGrid.Columns.GridColumn colWoolSpec;
        private DevExpress.XtraGrid.Columns.GridColumn colWT;
        private DevExpress.XtraGrid.Columns.GridColumn colFlagApp;
        private DevExpress.XtraGrid.Columns.GridColumn colRemark;
    }
}
