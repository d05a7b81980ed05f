namespace DRAROVIO.Library
{
    partial class frmImporterFieldMapping
    {
        private global::System.ComponentModel.IContainer components = null;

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
            gcFields = new DevExpress.XtraGrid.GridControl();
            gvFields = new DevExpress.XtraGrid.Views.Grid.GridView();
            gridColumn1 = new DevExpress.XtraGrid.Columns.GridColumn();
            lookSource = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            gridColumn2 = new DevExpress.XtraGrid.Columns.GridColumn();
            lookTarget = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            btnApply = new DevExpress.XtraEditors.SimpleButton();
            btnCancel = new DevExpress.XtraEditors.SimpleButton();
            ((global::System.ComponentModel.ISupportInitialize)gcFields).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)gvFields).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)lookSource).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)lookTarget).BeginInit();
            SuspendLayout();
            // 
            // gcFields
            // 
            gcFields.Location = new global::System.Drawing.Point(12, 12);
            gcFields.MainView = gvFields;
            gcFields.Name = "gcFields";
            gcFields.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] { lookTarget, lookSource });
            gcFields.Size = new global::System.Drawing.Size(498, 453);
            gcFields.TabIndex = 0;
            gcFields.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { gvFields });
            // 
            // gvFields
            // 
            gvFields.ColumnPanelRowHeight = 25;
            gvFields.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] { gridColumn1, gridColumn2 });
            gvFields.GridControl = gcFields;
            gvFields.Name = "gvFields";
            gvFields.OptionsView.ColumnAutoWidth = false;
            gvFields.OptionsView.ShowFooter = true;
            gvFields.OptionsView.ShowGroupPanel = false;
            gvFields.RowHeight = 25;
            // 
            // gridColumn1
            // 
            gridColumn1.Caption = "数据源字段";
            gridColumn1.ColumnEdit = lookSource;
            gridColumn1.FieldName = "SourceField";
            gridColumn1.Name = "gridColumn1";
            gridColumn1.Visible = true;
            gridColumn1.VisibleIndex = 0;
            gridColumn1.Width = 220;
            // 
            // lookSource
            // 
            lookSource.AutoHeight = false;
            lookSource.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            lookSource.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] { new DevExpress.XtraEditors.Controls.LookUpColumnInfo("FieldName", 120, "字段名") });
            lookSource.DropDownRows = 15;
            lookSource.Name = "lookSource";
            lookSource.NullText = "";
            lookSource.PopupWidth = 80;
            lookSource.ShowDropDown = DevExpress.XtraEditors.Controls.ShowDropDown.Never;
            // 
            // gridColumn2
            // 
            gridColumn2.Caption = "目标表字段";
            gridColumn2.ColumnEdit = lookTarget;
            gridColumn2.FieldName = "TargetField";
            gridColumn2.Name = "gridColumn2";
            gridColumn2.Visible = true;
            gridColumn2.VisibleIndex = 1;
            gridColumn2.Width = 225;
            // 
            // lookTarget
            // 
            lookTarget.AutoHeight = false;
            lookTarget.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            lookTarget.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] { new DevExpress.XtraEditors.Controls.LookUpColumnInfo("FieldName", 120, "字段名"), new DevExpress.XtraEditors.Controls.LookUpColumnInfo("TitleName", 180, "标题名称") });
            lookTarget.DropDownRows = 15;
            lookTarget.Name = "lookTarget";
            lookTarget.NullText = "";
            lookTarget.PopupWidth = 300;
            lookTarget.ShowDropDown = DevExpress.XtraEditors.Controls.ShowDropDown.Never;
            // 
            // btnApply
            // 
            btnApply.Image = DRAROVIO.Library.Properties.Resources.accept;
            btnApply.Location = new global::System.Drawing.Point(156, 471);
            btnApply.Name = "btnApply";
            btnApply.Size = new global::System.Drawing.Size(98, 35);
            btnApply.TabIndex = 1;
            btnApply.Text = "确定";
            btnApply.Click += btnApply_Click;
            // 
            // btnCancel
            // 
            btnCancel.Image = DRAROVIO.Library.Properties.Resources.remove;
            btnCancel.Location = new global::System.Drawing.Point(274, 471);
            btnCancel.Name = "btnCancel";
            btnCancel.Size = new global::System.Drawing.Size(98, 35);
            btnCancel.TabIndex = 2;
            btnCancel.Text = "取消";
            btnCancel.Click += btnCancel_Click;
            // 
            // frmImporterFieldMapping
            // 
            AutoScaleDimensions = new global::System.Drawing.SizeF(7F, 14F);
            AutoScaleMode = global::System.Windows.Forms.AutoScaleMode.Font;
            ClientSize = new global::System.Drawing.Size(522, 513);
            ControlBox = false;
            Controls.Add(btnCancel);
            Controls.Add(btnApply);
            Controls.Add(gcFields);
            Name = "frmImporterFieldMapping";
            StartPosition = global::System.Windows.Forms.FormStartPosition.CenterScreen;
            Text = "建立字段映射";
            ((global::System.ComponentModel.ISupportInitialize)gcFields).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)gvFields).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)lookSource).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)lookTarget).EndInit();
            ResumeLayout(false);
        }

        private DevExpress.XtraGrid.GridControl gcFields;
        private DevExpress.XtraGrid.Views.Grid.GridView gvFields;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn1;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn2;
        private DevExpress.XtraEditors.SimpleButton btnApply;
        private DevExpress.XtraEditors.SimpleButton btnCancel;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit lookTarget;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit lookSource;
    }
}
