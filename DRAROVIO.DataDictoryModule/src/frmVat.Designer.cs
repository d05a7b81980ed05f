namespace DRAROVIO.DataDictoryModule
{
    partial class frmVat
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
            this.gcSummary = new DevExpress.XtraGrid.GridControl();
            this.gvSummary = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colDocNo = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colVatID = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colSort = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colCapacity = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colRemark = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colCreatedBy = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colCreationDate = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colLastUpdatedBy = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colLastUpdateDate = new DevExpress.XtraGrid.Columns.GridColumn();
            this.pcDetailEditor = new DevExpress.XtraEditors.PanelControl();
            this.lblDocNo = new DevExpress.XtraEditors.LabelControl();
            this.txtDocNo = new DevExpress.XtraEditors.TextEdit();
            this.lblVatID = new DevExpress.XtraEditors.LabelControl();
            this.txtVatID = new DevExpress.XtraEditors.TextEdit();
            this.lblSort = new DevExpress.XtraEditors.LabelControl();
            this.txtSort = new DevExpress.XtraEditors.SpinEdit();
            this.lblCapacity = new DevExpress.XtraEditors.LabelControl();
            this.txtCapacity = new DevExpress.XtraEditors.SpinEdit();
            this.lblRemark = new DevExpress.XtraEditors.LabelControl();
            this.txtRemark = new DevExpress.XtraEditors.MemoEdit();
            this.tpSummary.SuspendLayout();
            this.tpDetail.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gcSummary)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvSummary)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pcDetailEditor)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDocNo.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtVatID.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSort.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCapacity.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtRemark.Properties)).BeginInit();
            this.pcDetailEditor.SuspendLayout();
            this.SuspendLayout();
            // 
            // tpSummary
            // 
            this.tpSummary.Controls.Add(this.gcSummary);
            // 
            // tpDetail
            // 
            this.tpDetail.Controls.Add(this.pcDetailEditor);
            // 
            // gcSummary
            // 
            this.gcSummary.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gcSummary.Location = new System.Drawing.Point(0, 0);
            this.gcSummary.MainView = this.gvSummary;
            this.gcSummary.Name = "gcSummary";
            this.gcSummary.Size = new System.Drawing.Size(823, 588);
            this.gcSummary.TabIndex = 10;
            this.gcSummary.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvSummary});
            // 
            // gvSummary
            // 
            this.gvSummary.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colDocNo,
            this.colVatID,
            this.colSort,
            this.colCapacity,
            this.colRemark,
            this.colCreatedBy,
            this.colCreationDate,
            this.colLastUpdatedBy,
            this.colLastUpdateDate});
            this.gvSummary.GridControl = this.gcSummary;
            this.gvSummary.Name = "gvSummary";
            this.gvSummary.OptionsBehavior.Editable = false;
            this.gvSummary.OptionsView.ColumnAutoWidth = false;
            this.gvSummary.OptionsView.ShowFooter = true;
            this.gvSummary.OptionsView.ShowGroupPanel = false;
            // 
            // colDocNo
            // 
            this.colDocNo.Caption = "缸体编号";
            this.colDocNo.FieldName = "DocNo";
            this.colDocNo.Name = "colDocNo";
            this.colDocNo.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Count, "DocNo", "条数:{0}")});
            this.colDocNo.Visible = true;
            this.colDocNo.VisibleIndex = 0;
            this.colDocNo.Width = 100;
            // 
            // colVatID
            // 
            this.colVatID.Caption = "缸号";
            this.colVatID.FieldName = "VatID";
            this.colVatID.Name = "colVatID";
            this.colVatID.Visible = true;
            this.colVatID.VisibleIndex = 1;
            this.colVatID.Width = 100;
            // 
            // colSort
            // 
            this.colSort.Caption = "排序";
            this.colSort.FieldName = "Sort";
            this.colSort.Name = "colSort";
            this.colSort.Visible = true;
            this.colSort.VisibleIndex = 2;
            this.colSort.Width = 60;
            // 
            // colCapacity
            // 
            this.colCapacity.Caption = "容量";
            this.colCapacity.FieldName = "Capacity";
            this.colCapacity.Name = "colCapacity";
            this.colCapacity.Visible = true;
            this.colCapacity.VisibleIndex = 3;
            this.colCapacity.Width = 80;
            // 
            // colRemark
            // 
            this.colRemark.Caption = "备注";
            this.colRemark.FieldName = "Remark";
            this.colRemark.Name = "colRemark";
            this.colRemark.Visible = true;
            this.colRemark.VisibleIndex = 4;
            this.colRemark.Width = 200;
            // 
            // colCreatedBy
            // 
            this.colCreatedBy.Caption = "创建人";
            this.colCreatedBy.FieldName = "CreatedBy";
            this.colCreatedBy.Name = "colCreatedBy";
            this.colCreatedBy.Visible = true;
            this.colCreatedBy.VisibleIndex = 5;
            this.colCreatedBy.Width = 80;
            // 
            // colCreationDate
            // 
            this.colCreationDate.Caption = "创建日期";
            this.colCreationDate.FieldName = "CreationDate";
            this.colCreationDate.Name = "colCreationDate";
            this.colCreationDate.Visible = true;
            this.colCreationDate.VisibleIndex = 6;
            this.colCreationDate.Width = 120;
            // 
            // colLastUpdatedBy
            // 
            this.colLastUpdatedBy.Caption = "修改人";
            this.colLastUpdatedBy.FieldName = "LastUpdatedBy";
            this.colLastUpdatedBy.Name = "colLastUpdatedBy";
            this.colLastUpdatedBy.Visible = true;
            this.colLastUpdatedBy.VisibleIndex = 7;
            this.colLastUpdatedBy.Width = 80;
            // 
            // colLastUpdateDate
            // 
            this.colLastUpdateDate.Caption = "修改日期";
            this.colLastUpdateDate.FieldName = "LastUpdateDate";
            this.colLastUpdateDate.Name = "colLastUpdateDate";
            this.colLastUpdateDate.Visible = true;
            this.colLastUpdateDate.VisibleIndex = 8;
            this.colLastUpdateDate.Width = 120;
            // 
            // pcDetailEditor
            // 
            this.pcDetailEditor.Controls.Add(this.lblDocNo);
            this.pcDetailEditor.Controls.Add(this.txtDocNo);
            this.pcDetailEditor.Controls.Add(this.lblVatID);
            this.pcDetailEditor.Controls.Add(this.txtVatID);
            this.pcDetailEditor.Controls.Add(this.lblSort);
            this.pcDetailEditor.Controls.Add(this.txtSort);
            this.pcDetailEditor.Controls.Add(this.lblCapacity);
            this.pcDetailEditor.Controls.Add(this.txtCapacity);
            this.pcDetailEditor.Controls.Add(this.lblRemark);
            this.pcDetailEditor.Controls.Add(this.txtRemark);
            this.pcDetailEditor.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pcDetailEditor.Location = new System.Drawing.Point(0, 0);
            this.pcDetailEditor.Name = "pcDetailEditor";
            this.pcDetailEditor.Size = new System.Drawing.Size(823, 588);
            this.pcDetailEditor.TabIndex = 0;
            // 
            // lblDocNo
            // 
            this.lblDocNo.Location = new System.Drawing.Point(40, 33);
            this.lblDocNo.Name = "lblDocNo";
            this.lblDocNo.Size = new System.Drawing.Size(84, 14);
            this.lblDocNo.TabIndex = 0;
            this.lblDocNo.Text = "缸体编号：";
            // 
            // txtDocNo
            // 
            this.txtDocNo.Location = new System.Drawing.Point(130, 30);
            this.txtDocNo.Name = "txtDocNo";
            this.txtDocNo.Size = new System.Drawing.Size(220, 20);
            this.txtDocNo.TabIndex = 1;
            // 
            // lblVatID
            // 
            this.lblVatID.Location = new System.Drawing.Point(40, 65);
            this.lblVatID.Name = "lblVatID";
            this.lblVatID.Size = new System.Drawing.Size(84, 14);
            this.lblVatID.TabIndex = 2;
            this.lblVatID.Text = "缸号：";
            // 
            // txtVatID
            // 
            this.txtVatID.Location = new System.Drawing.Point(130, 62);
            this.txtVatID.Name = "txtVatID";
            this.txtVatID.Size = new System.Drawing.Size(220, 20);
            this.txtVatID.TabIndex = 3;
            // 
            // lblSort
            // 
            this.lblSort.Location = new System.Drawing.Point(40, 97);
            this.lblSort.Name = "lblSort";
            this.lblSort.Size = new System.Drawing.Size(84, 14);
            this.lblSort.TabIndex = 4;
            this.lblSort.Text = "排序：";
            // 
            // txtSort
            // 
            this.txtSort.Location = new System.Drawing.Point(130, 94);
            this.txtSort.Name = "txtSort";
            this.txtSort.Size = new System.Drawing.Size(220, 20);
            this.txtSort.TabIndex = 5;
            // 
            // lblCapacity
            // 
            this.lblCapacity.Location = new System.Drawing.Point(40, 129);
            this.lblCapacity.Name = "lblCapacity";
            this.lblCapacity.Size = new System.Drawing.Size(84, 14);
            this.lblCapacity.TabIndex = 6;
            this.lblCapacity.Text = "容量：";
            // 
            // txtCapacity
            // 
            this.txtCapacity.Location = new System.Drawing.Point(130, 126);
            this.txtCapacity.Name = "txtCapacity";
            this.txtCapacity.Size = new System.Drawing.Size(220, 20);
            this.txtCapacity.TabIndex = 7;
            // 
            // lblRemark
            // 
            this.lblRemark.Location = new System.Drawing.Point(40, 161);
            this.lblRemark.Name = "lblRemark";
            this.lblRemark.Size = new System.Drawing.Size(84, 14);
            this.lblRemark.TabIndex = 8;
            this.lblRemark.Text = "备注：";
            // 
            // txtRemark
            // 
            this.txtRemark.Location = new System.Drawing.Point(130, 158);
            this.txtRemark.Name = "txtRemark";
            this.txtRemark.Size = new System.Drawing.Size(360, 60);
            this.txtRemark.TabIndex = 9;
            // 
            // frmVat
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.ClientSize = new System.Drawing.Size(833, 621);
            this.Name = "frmVat";
            this.Text = "缸体资料";
            this.Load += new System.EventHandler(this.frmVat_Load);
            this.tpSummary.ResumeLayout(false);
            this.tpDetail.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gcSummary)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvSummary)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pcDetailEditor)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDocNo.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtVatID.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSort.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCapacity.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtRemark.Properties)).EndInit();
            this.pcDetailEditor.ResumeLayout(false);
            this.pcDetailEditor.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraGrid.GridControl gcSummary;
        private DevExpress.XtraGrid.Views.Grid.GridView gvSummary;
        private DevExpress.XtraGrid.Columns.GridColumn colDocNo;
        private DevExpress.XtraGrid.Columns.GridColumn colVatID;
        private DevExpress.XtraGrid.Columns.GridColumn colSort;
        private DevExpress.XtraGrid.Columns.GridColumn colCapacity;
        private DevExpress.XtraGrid.Columns.GridColumn colRemark;
        private DevExpress.XtraGrid.Columns.GridColumn colCreatedBy;
        private DevExpress.XtraGrid.Columns.GridColumn colCreationDate;
        private DevExpress.XtraGrid.Columns.GridColumn colLastUpdatedBy;
        private DevExpress.XtraGrid.Columns.GridColumn colLastUpdateDate;
        private DevExpress.XtraEditors.PanelControl pcDetailEditor;
        private DevExpress.XtraEditors.LabelControl lblDocNo;
        private DevExpress.XtraEditors.TextEdit txtDocNo;
        private DevExpress.XtraEditors.LabelControl lblVatID;
        private DevExpress.XtraEditors.TextEdit txtVatID;
        private DevExpress.XtraEditors.LabelControl lblSort;
        private DevExpress.XtraEditors.SpinEdit txtSort;
        private DevExpress.XtraEditors.LabelControl lblCapacity;
        private DevExpress.XtraEditors.SpinEdit txtCapacity;
        private DevExpress.XtraEditors.LabelControl lblRemark;
        private DevExpress.XtraEditors.MemoEdit txtRemark;
    }
}
