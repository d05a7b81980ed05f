namespace DRAROVIO.DataDictoryModule
{
    partial class frmDrivers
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
            this.colDriverNo = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colDriverName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colCardNo = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colPhone = new DevExpress.XtraGrid.Columns.GridColumn();
            this.pnlSearch = new DevExpress.XtraEditors.PanelControl();
            this.lblContent = new DevExpress.XtraEditors.LabelControl();
            this.txtContent = new DevExpress.XtraEditors.TextEdit();
            this.pcDetailEditor = new DevExpress.XtraEditors.PanelControl();
            this.lblDriverNo = new DevExpress.XtraEditors.LabelControl();
            this.txtDriverNo = new DevExpress.XtraEditors.TextEdit();
            this.lblDriverName = new DevExpress.XtraEditors.LabelControl();
            this.txtDriverName = new DevExpress.XtraEditors.TextEdit();
            this.lblCardNo = new DevExpress.XtraEditors.LabelControl();
            this.txtCardNo = new DevExpress.XtraEditors.TextEdit();
            this.lblPhone = new DevExpress.XtraEditors.LabelControl();
            this.txtPhone = new DevExpress.XtraEditors.TextEdit();
            this.tpSummary.SuspendLayout();
            this.tpDetail.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gcSummary)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvSummary)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pnlSearch)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtContent.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pcDetailEditor)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDriverNo.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDriverName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCardNo.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPhone.Properties)).BeginInit();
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
            this.colDriverNo,
            this.colDriverName,
            this.colCardNo,
            this.colPhone});
            this.gvSummary.GridControl = this.gcSummary;
            this.gvSummary.Name = "gvSummary";
            this.gvSummary.OptionsBehavior.Editable = false;
            this.gvSummary.OptionsView.ColumnAutoWidth = false;
            this.gvSummary.OptionsView.ShowFooter = true;
            this.gvSummary.OptionsView.ShowGroupPanel = false;
            // 
            // colDriverNo
            // 
            this.colDriverNo.Caption = "驾驶员编号";
            this.colDriverNo.FieldName = "DriverNo";
            this.colDriverNo.Name = "colDriverNo";
            this.colDriverNo.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Count, "DriverNo", "条数:{0}")});
            this.colDriverNo.Visible = true;
            this.colDriverNo.VisibleIndex = 0;
            this.colDriverNo.Width = 100;
            // 
            // colDriverName
            // 
            this.colDriverName.Caption = "姓名";
            this.colDriverName.FieldName = "DriverName";
            this.colDriverName.Name = "colDriverName";
            this.colDriverName.Visible = true;
            this.colDriverName.VisibleIndex = 1;
            this.colDriverName.Width = 100;
            // 
            // colCardNo
            // 
            this.colCardNo.Caption = "车牌号";
            this.colCardNo.FieldName = "CardNo";
            this.colCardNo.Name = "colCardNo";
            this.colCardNo.Visible = true;
            this.colCardNo.VisibleIndex = 2;
            this.colCardNo.Width = 120;
            // 
            // colPhone
            // 
            this.colPhone.Caption = "电话";
            this.colPhone.FieldName = "Phone";
            this.colPhone.Name = "colPhone";
            this.colPhone.Visible = true;
            this.colPhone.VisibleIndex = 3;
            this.colPhone.Width = 120;
            // 
            // pcDetailEditor
            // 
            this.pcDetailEditor.Controls.Add(this.lblDriverNo);
            this.pcDetailEditor.Controls.Add(this.txtDriverNo);
            this.pcDetailEditor.Controls.Add(this.lblDriverName);
            this.pcDetailEditor.Controls.Add(this.txtDriverName);
            this.pcDetailEditor.Controls.Add(this.lblCardNo);
            this.pcDetailEditor.Controls.Add(this.txtCardNo);
            this.pcDetailEditor.Controls.Add(this.lblPhone);
            this.pcDetailEditor.Controls.Add(this.txtPhone);
            this.pcDetailEditor.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pcDetailEditor.Location = new System.Drawing.Point(0, 0);
            this.pcDetailEditor.Name = "pcDetailEditor";
            this.pcDetailEditor.Size = new System.Drawing.Size(823, 588);
            this.pcDetailEditor.TabIndex = 0;
            // 
            // lblDriverNo
            // 
            this.lblDriverNo.Location = new System.Drawing.Point(40, 33);
            this.lblDriverNo.Name = "lblDriverNo";
            this.lblDriverNo.Size = new System.Drawing.Size(84, 14);
            this.lblDriverNo.TabIndex = 0;
            this.lblDriverNo.Text = "驾驶员编号：";
            // 
            // txtDriverNo
            // 
            this.txtDriverNo.Location = new System.Drawing.Point(130, 30);
            this.txtDriverNo.Name = "txtDriverNo";
            this.txtDriverNo.Size = new System.Drawing.Size(220, 20);
            this.txtDriverNo.TabIndex = 1;
            // 
            // lblDriverName
            // 
            this.lblDriverName.Location = new System.Drawing.Point(40, 65);
            this.lblDriverName.Name = "lblDriverName";
            this.lblDriverName.Size = new System.Drawing.Size(84, 14);
            this.lblDriverName.TabIndex = 2;
            this.lblDriverName.Text = "姓名：";
            // 
            // txtDriverName
            // 
            this.txtDriverName.Location = new System.Drawing.Point(130, 62);
            this.txtDriverName.Name = "txtDriverName";
            this.txtDriverName.Size = new System.Drawing.Size(220, 20);
            this.txtDriverName.TabIndex = 3;
            // 
            // lblCardNo
            // 
            this.lblCardNo.Location = new System.Drawing.Point(40, 97);
            this.lblCardNo.Name = "lblCardNo";
            this.lblCardNo.Size = new System.Drawing.Size(84, 14);
            this.lblCardNo.TabIndex = 4;
            this.lblCardNo.Text = "车牌号：";
            // 
            // txtCardNo
            // 
            this.txtCardNo.Location = new System.Drawing.Point(130, 94);
            this.txtCardNo.Name = "txtCardNo";
            this.txtCardNo.Size = new System.Drawing.Size(220, 20);
            this.txtCardNo.TabIndex = 5;
            // 
            // lblPhone
            // 
            this.lblPhone.Location = new System.Drawing.Point(40, 129);
            this.lblPhone.Name = "lblPhone";
            this.lblPhone.Size = new System.Drawing.Size(84, 14);
            this.lblPhone.TabIndex = 6;
            this.lblPhone.Text = "电话：";
            // 
            // txtPhone
            // 
            this.txtPhone.Location = new System.Drawing.Point(130, 126);
            this.txtPhone.Name = "txtPhone";
            this.txtPhone.Size = new System.Drawing.Size(220, 20);
            this.txtPhone.TabIndex = 7;
            // 
            // frmDrivers
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.ClientSize = new System.Drawing.Size(833, 621);
            this.Name = "frmDrivers";
            this.Text = "驾驶员信息";
            this.Load += new System.EventHandler(this.frmDrivers_Load);
            this.tpSummary.ResumeLayout(false);
            this.tpDetail.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gcSummary)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvSummary)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pnlSearch)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtContent.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pcDetailEditor)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDriverNo.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDriverName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCardNo.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPhone.Properties)).EndInit();
            this.pnlSearch.ResumeLayout(false);
            this.pnlSearch.PerformLayout();
            this.pcDetailEditor.ResumeLayout(false);
            this.pcDetailEditor.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraGrid.GridControl gcSummary;
        private DevExpress.XtraGrid.Views.Grid.GridView gvSummary;
        private DevExpress.XtraGrid.Columns.GridColumn colDriverNo;
        private DevExpress.XtraGrid.Columns.GridColumn colDriverName;
        private DevExpress.XtraGrid.Columns.GridColumn colCardNo;
        private DevExpress.XtraGrid.Columns.GridColumn colPhone;
        private DevExpress.XtraEditors.PanelControl pnlSearch;
        private DevExpress.XtraEditors.LabelControl lblContent;
        private DevExpress.XtraEditors.TextEdit txtContent;
        private DevExpress.XtraEditors.PanelControl pcDetailEditor;
        private DevExpress.XtraEditors.LabelControl lblDriverNo;
        private DevExpress.XtraEditors.TextEdit txtDriverNo;
        private DevExpress.XtraEditors.LabelControl lblDriverName;
        private DevExpress.XtraEditors.TextEdit txtDriverName;
        private DevExpress.XtraEditors.LabelControl lblCardNo;
        private DevExpress.XtraEditors.TextEdit txtCardNo;
        private DevExpress.XtraEditors.LabelControl lblPhone;
        private DevExpress.XtraEditors.TextEdit txtPhone;
    }
}
