namespace DRAROVIO.DataDictoryModule
{
    partial class frmDye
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
            this.colDyeName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colRemark = new DevExpress.XtraGrid.Columns.GridColumn();
            this.pnlSearch = new DevExpress.XtraEditors.PanelControl();
            this.lblContent = new DevExpress.XtraEditors.LabelControl();
            this.txtContent = new DevExpress.XtraEditors.TextEdit();
            this.pcDetailEditor = new DevExpress.XtraEditors.PanelControl();
            this.lblDocNo = new DevExpress.XtraEditors.LabelControl();
            this.txtDocNo = new DevExpress.XtraEditors.TextEdit();
            this.lblDyeName = new DevExpress.XtraEditors.LabelControl();
            this.txtDyeName = new DevExpress.XtraEditors.TextEdit();
            this.lblRemark = new DevExpress.XtraEditors.LabelControl();
            this.txtRemark = new DevExpress.XtraEditors.MemoEdit();
            this.tpSummary.SuspendLayout();
            this.tpDetail.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gcSummary)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvSummary)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pnlSearch)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtContent.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pcDetailEditor)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDocNo.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDyeName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtRemark.Properties)).BeginInit();
            this.pcDetailEditor.SuspendLayout();
            this.pnlSearch.SuspendLayout();
            this.SuspendLayout();
            // 
            // tpSummary
            // 
            this.tpSummary.Controls.Add(this.gcSummary);
            this.tpSummary.Controls.Add(this.pnlSearch);
            // 
            // tpDetail
            // 
            this.tpDetail.Controls.Add(this.pcDetailEditor);
            // 
            // pnlSearch
            // 
            this.pnlSearch.Controls.Add(this.lblContent);
            this.pnlSearch.Controls.Add(this.txtContent);
            this.pnlSearch.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlSearch.Location = new System.Drawing.Point(0, 0);
            this.pnlSearch.Name = "pnlSearch";
            this.pnlSearch.Size = new System.Drawing.Size(823, 40);
            this.pnlSearch.TabIndex = 0;
            // 
            // lblContent
            // 
            this.lblContent.Location = new System.Drawing.Point(12, 12);
            this.lblContent.Name = "lblContent";
            this.lblContent.Size = new System.Drawing.Size(60, 14);
            this.lblContent.TabIndex = 0;
            this.lblContent.Text = "查询内容：";
            // 
            // txtContent
            // 
            this.txtContent.Location = new System.Drawing.Point(80, 9);
            this.txtContent.Name = "txtContent";
            this.txtContent.Size = new System.Drawing.Size(220, 20);
            this.txtContent.TabIndex = 1;
            // 
            // gcSummary
            // 
            this.gcSummary.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gcSummary.Location = new System.Drawing.Point(0, 40);
            this.gcSummary.MainView = this.gvSummary;
            this.gcSummary.Name = "gcSummary";
            this.gcSummary.Size = new System.Drawing.Size(823, 548);
            this.gcSummary.TabIndex = 10;
            this.gcSummary.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvSummary});
            // 
            // gvSummary
            // 
            this.gvSummary.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colDocNo,
            this.colDyeName,
            this.colRemark});
            this.gvSummary.GridControl = this.gcSummary;
            this.gvSummary.Name = "gvSummary";
            this.gvSummary.OptionsBehavior.Editable = false;
            this.gvSummary.OptionsView.ColumnAutoWidth = false;
            this.gvSummary.OptionsView.ShowFooter = true;
            this.gvSummary.OptionsView.ShowGroupPanel = false;
            // 
            // colDocNo
            // 
            this.colDocNo.Caption = "染料编号";
            this.colDocNo.FieldName = "DocNo";
            this.colDocNo.Name = "colDocNo";
            this.colDocNo.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Count, "DocNo", "条数:{0}")});
            this.colDocNo.Visible = true;
            this.colDocNo.VisibleIndex = 0;
            this.colDocNo.Width = 100;
            // 
            // colDyeName
            // 
            this.colDyeName.Caption = "染料名称";
            this.colDyeName.FieldName = "DyeName";
            this.colDyeName.Name = "colDyeName";
            this.colDyeName.Visible = true;
            this.colDyeName.VisibleIndex = 1;
            this.colDyeName.Width = 160;
            // 
            // colRemark
            // 
            this.colRemark.Caption = "备注";
            this.colRemark.FieldName = "Remark";
            this.colRemark.Name = "colRemark";
            this.colRemark.Visible = true;
            this.colRemark.VisibleIndex = 2;
            this.colRemark.Width = 200;
            // 
            // pcDetailEditor
            // 
            this.pcDetailEditor.Controls.Add(this.lblDocNo);
            this.pcDetailEditor.Controls.Add(this.txtDocNo);
            this.pcDetailEditor.Controls.Add(this.lblDyeName);
            this.pcDetailEditor.Controls.Add(this.txtDyeName);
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
            this.lblDocNo.Text = "染料编号：";
            // 
            // txtDocNo
            // 
            this.txtDocNo.Location = new System.Drawing.Point(130, 30);
            this.txtDocNo.Name = "txtDocNo";
            this.txtDocNo.Size = new System.Drawing.Size(220, 20);
            this.txtDocNo.TabIndex = 1;
            // 
            // lblDyeName
            // 
            this.lblDyeName.Location = new System.Drawing.Point(40, 65);
            this.lblDyeName.Name = "lblDyeName";
            this.lblDyeName.Size = new System.Drawing.Size(84, 14);
            this.lblDyeName.TabIndex = 2;
            this.lblDyeName.Text = "染料名称：";
            // 
            // txtDyeName
            // 
            this.txtDyeName.Location = new System.Drawing.Point(130, 62);
            this.txtDyeName.Name = "txtDyeName";
            this.txtDyeName.Size = new System.Drawing.Size(220, 20);
            this.txtDyeName.TabIndex = 3;
            // 
            // lblRemark
            // 
            this.lblRemark.Location = new System.Drawing.Point(40, 97);
            this.lblRemark.Name = "lblRemark";
            this.lblRemark.Size = new System.Drawing.Size(84, 14);
            this.lblRemark.TabIndex = 4;
            this.lblRemark.Text = "备注：";
            // 
            // txtRemark
            // 
            this.txtRemark.Location = new System.Drawing.Point(130, 94);
            this.txtRemark.Name = "txtRemark";
            this.txtRemark.Size = new System.Drawing.Size(360, 60);
            this.txtRemark.TabIndex = 5;
            // 
            // frmDye
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.ClientSize = new System.Drawing.Size(833, 621);
            this.Name = "frmDye";
            this.Text = "染料管理";
            this.Load += new System.EventHandler(this.frmDye_Load);
            this.tpSummary.ResumeLayout(false);
            this.tpDetail.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gcSummary)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvSummary)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pnlSearch)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtContent.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pcDetailEditor)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDocNo.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDyeName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtRemark.Properties)).EndInit();
            this.pnlSearch.ResumeLayout(false);
            this.pnlSearch.PerformLayout();
            this.pcDetailEditor.ResumeLayout(false);
            this.pcDetailEditor.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraGrid.GridControl gcSummary;
        private DevExpress.XtraGrid.Views.Grid.GridView gvSummary;
        private DevExpress.XtraGrid.Columns.GridColumn colDocNo;
        private DevExpress.XtraGrid.Columns.GridColumn colDyeName;
        private DevExpress.XtraGrid.Columns.GridColumn colRemark;
        private DevExpress.XtraEditors.PanelControl pnlSearch;
        private DevExpress.XtraEditors.LabelControl lblContent;
        private DevExpress.XtraEditors.TextEdit txtContent;
        private DevExpress.XtraEditors.PanelControl pcDetailEditor;
        private DevExpress.XtraEditors.LabelControl lblDocNo;
        private DevExpress.XtraEditors.TextEdit txtDocNo;
        private DevExpress.XtraEditors.LabelControl lblDyeName;
        private DevExpress.XtraEditors.TextEdit txtDyeName;
        private DevExpress.XtraEditors.LabelControl lblRemark;
        private DevExpress.XtraEditors.MemoEdit txtRemark;
    }
}
