namespace DRAROVIO.BusinessCenter.CommonForm
{
    partial class frmGetImportPack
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmGetImportPack));
            this.gcSummary = new DevExpress.XtraGrid.GridControl();
            this.gvSummary = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colFlagCheck = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colf_order_date = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colf_Vat = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colf_WoolSpec = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colf_color_code = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colf_color_name = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colf_stand_pack_qty = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colf_pack_wt = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repM_FlagCheck = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
            this.panelControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gcSummary)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvSummary)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repM_FlagCheck)).BeginInit();
            this.SuspendLayout();
            // 
            // panelControl1
            // 
            this.panelControl1.Controls.Add(this.gcSummary);
            this.panelControl1.Size = new System.Drawing.Size(756, 391);
            // 
            // btnOk
            // 
            this.btnOk.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btnOk.ImageOptions.Image")));
            this.btnOk.Location = new System.Drawing.Point(554, 405);
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btnCancel.ImageOptions.Image")));
            this.btnCancel.Location = new System.Drawing.Point(651, 405);
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // DefaultLookAndFeel
            // 
            this.DefaultLookAndFeel.LookAndFeel.SkinName = "";
            // 
            // gcSummary
            // 
            this.gcSummary.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gcSummary.Location = new System.Drawing.Point(2, 2);
            this.gcSummary.MainView = this.gvSummary;
            this.gcSummary.Name = "gcSummary";
            this.gcSummary.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repM_FlagCheck});
            this.gcSummary.Size = new System.Drawing.Size(752, 387);
            this.gcSummary.TabIndex = 0;
            this.gcSummary.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvSummary});
            this.gcSummary.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.gcSummary_KeyPress);
            // 
            // gvSummary
            // 
            this.gvSummary.ColumnPanelRowHeight = 25;
            this.gvSummary.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colFlagCheck,
            this.colf_order_date,
            this.colf_Vat,
            this.colf_WoolSpec,
            this.colf_color_code,
            this.colf_color_name,
            this.colf_stand_pack_qty,
            this.colf_pack_wt});
            this.gvSummary.GridControl = this.gcSummary;
            this.gvSummary.Name = "gvSummary";
            this.gvSummary.OptionsView.ColumnAutoWidth = false;
            this.gvSummary.OptionsView.ShowGroupPanel = false;
            this.gvSummary.RowHeight = 25;
            this.gvSummary.DoubleClick += new System.EventHandler(this.gvSummary_DoubleClick);
            // 
            // colFlagCheck
            // 
            this.colFlagCheck.AppearanceHeader.Options.UseTextOptions = true;
            this.colFlagCheck.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colFlagCheck.AppearanceHeader.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.colFlagCheck.Caption = "选";
            this.colFlagCheck.ColumnEdit = this.repM_FlagCheck;
            this.colFlagCheck.FieldName = "FlagCheck";
            this.colFlagCheck.Name = "colFlagCheck";
            this.colFlagCheck.Visible = true;
            this.colFlagCheck.VisibleIndex = 0;
            this.colFlagCheck.Width = 45;
            // 
            // colf_order_date
            // 
            this.colf_order_date.AppearanceHeader.Options.UseTextOptions = true;
            this.colf_order_date.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colf_order_date.AppearanceHeader.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.colf_order_date.Caption = "打包日期";
            this.colf_order_date.FieldName = "f_order_date";
            this.colf_order_date.Name = "colf_order_date";
            this.colf_order_date.OptionsColumn.AllowEdit = false;
            this.colf_order_date.OptionsColumn.ReadOnly = true;
            this.colf_order_date.Visible = true;
            this.colf_order_date.VisibleIndex = 1;
            this.colf_order_date.Width = 90;
            // 
            // colf_Vat
            // 
            this.colf_Vat.AppearanceHeader.Options.UseTextOptions = true;
            this.colf_Vat.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colf_Vat.AppearanceHeader.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.colf_Vat.Caption = "缸号";
            this.colf_Vat.FieldName = "f_Vat";
            this.colf_Vat.Name = "colf_Vat";
            this.colf_Vat.OptionsColumn.AllowEdit = false;
            this.colf_Vat.OptionsColumn.ReadOnly = true;
            this.colf_Vat.Visible = true;
            this.colf_Vat.VisibleIndex = 2;
            this.colf_Vat.Width = 77;
            // 
            // colf_WoolSpec
            // 
            this.colf_WoolSpec.AppearanceHeader.Options.UseTextOptions = true;
            this.colf_WoolSpec.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colf_WoolSpec.AppearanceHeader.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.colf_WoolSpec.Caption = "规格/型号";
            this.colf_WoolSpec.FieldName = "f_WoolSpec";
            this.colf_WoolSpec.Name = "colf_WoolSpec";
            this.colf_WoolSpec.OptionsColumn.AllowEdit = false;
            this.colf_WoolSpec.OptionsColumn.ReadOnly = true;
            this.colf_WoolSpec.Visible = true;
            this.colf_WoolSpec.VisibleIndex = 3;
            this.colf_WoolSpec.Width = 86;
            // 
            // colf_color_code
            // 
            this.colf_color_code.AppearanceHeader.Options.UseTextOptions = true;
            this.colf_color_code.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colf_color_code.AppearanceHeader.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.colf_color_code.Caption = "色号";
            this.colf_color_code.FieldName = "f_color_code";
            this.colf_color_code.Name = "colf_color_code";
            this.colf_color_code.OptionsColumn.AllowEdit = false;
            this.colf_color_code.OptionsColumn.ReadOnly = true;
            this.colf_color_code.Visible = true;
            this.colf_color_code.VisibleIndex = 4;
            this.colf_color_code.Width = 90;
            // 
            // colf_color_name
            // 
            this.colf_color_name.AppearanceHeader.Options.UseTextOptions = true;
            this.colf_color_name.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colf_color_name.AppearanceHeader.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.colf_color_name.Caption = "色别";
            this.colf_color_name.FieldName = "f_color_name";
            this.colf_color_name.Name = "colf_color_name";
            this.colf_color_name.OptionsColumn.AllowEdit = false;
            this.colf_color_name.OptionsColumn.ReadOnly = true;
            this.colf_color_name.Visible = true;
            this.colf_color_name.VisibleIndex = 5;
            this.colf_color_name.Width = 81;
            // 
            // colf_stand_pack_qty
            // 
            this.colf_stand_pack_qty.AppearanceHeader.Options.UseTextOptions = true;
            this.colf_stand_pack_qty.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colf_stand_pack_qty.AppearanceHeader.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.colf_stand_pack_qty.Caption = "包数";
            this.colf_stand_pack_qty.FieldName = "f_stand_pack_qty";
            this.colf_stand_pack_qty.Name = "colf_stand_pack_qty";
            this.colf_stand_pack_qty.OptionsColumn.AllowEdit = false;
            this.colf_stand_pack_qty.OptionsColumn.ReadOnly = true;
            this.colf_stand_pack_qty.Visible = true;
            this.colf_stand_pack_qty.VisibleIndex = 6;
            this.colf_stand_pack_qty.Width = 94;
            // 
            // colf_pack_wt
            // 
            this.colf_pack_wt.AppearanceHeader.Options.UseTextOptions = true;
            this.colf_pack_wt.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colf_pack_wt.AppearanceHeader.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.colf_pack_wt.Caption = "重量(Kg)";
            this.colf_pack_wt.FieldName = "f_pack_wt";
            this.colf_pack_wt.Name = "colf_pack_wt";
            this.colf_pack_wt.OptionsColumn.AllowEdit = false;
            this.colf_pack_wt.OptionsColumn.ReadOnly = true;
            this.colf_pack_wt.Visible = true;
            this.colf_pack_wt.VisibleIndex = 7;
            this.colf_pack_wt.Width = 140;
            // 
            // repM_FlagCheck
            // 
            this.repM_FlagCheck.AutoHeight = false;
            this.repM_FlagCheck.Name = "repM_FlagCheck";
            // 
            // frmGetImportPack
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.ClientSize = new System.Drawing.Size(756, 450);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmGetImportPack";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "导入待发货数据";
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
            this.panelControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gcSummary)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvSummary)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repM_FlagCheck)).EndInit();
            this.ResumeLayout(false);
        }

        private DevExpress.XtraGrid.GridControl gcSummary;
        private DevExpress.XtraGrid.Views.Grid.GridView gvSummary;
        private DevExpress.XtraGrid.Columns.GridColumn colFlagCheck;
        private DevExpress.XtraGrid.Columns.GridColumn colf_order_date;
        private DevExpress.XtraGrid.Columns.GridColumn colf_Vat;
        private DevExpress.XtraGrid.Columns.GridColumn colf_WoolSpec;
        private DevExpress.XtraGrid.Columns.GridColumn colf_color_code;
        private DevExpress.XtraGrid.Columns.GridColumn colf_color_name;
        private DevExpress.XtraGrid.Columns.GridColumn colf_stand_pack_qty;
        private DevExpress.XtraGrid.Columns.GridColumn colf_pack_wt;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repM_FlagCheck;
    }
}
