namespace DRAROVIO.SystemModule
{
    partial class frmSystemOptions
    {
        /// <summary> 
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码

        /// <summary> 
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.gcSettings = new DevExpress.XtraGrid.GridControl();
            this.gvSettings = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colParamType = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colParamCode = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colParamName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colParamDataType = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colParamValue = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colParamList = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colDescription = new DevExpress.XtraGrid.Columns.GridColumn();
            ((System.ComponentModel.ISupportInitialize)(this.gcSettings)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvSettings)).BeginInit();
            this.SuspendLayout();
            // 
            // gcSettings
            // 
            this.gcSettings.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gcSettings.Location = new System.Drawing.Point(0, 0);
            this.gcSettings.MainView = this.gvSettings;
            this.gcSettings.Name = "gcSettings";
            this.gcSettings.Size = new System.Drawing.Size(700, 400);
            this.gcSettings.TabIndex = 0;
            this.gcSettings.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvSettings});
            // 
            // gvSettings
            // 
            this.gvSettings.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colParamType,
            this.colParamCode,
            this.colParamName,
            this.colParamDataType,
            this.colParamValue,
            this.colParamList,
            this.colDescription});
            this.gvSettings.GridControl = this.gcSettings;
            this.gvSettings.Name = "gvSettings";
            this.gvSettings.OptionsView.ShowGroupPanel = false;
            // 
            // colParamType
            // 
            this.colParamType.Caption = "参数类型";
            this.colParamType.FieldName = "ParamType";
            this.colParamType.Name = "colParamType";
            this.colParamType.OptionsColumn.AllowEdit = false;
            this.colParamType.Visible = true;
            this.colParamType.VisibleIndex = 0;
            this.colParamType.Width = 80;
            // 
            // colParamCode
            // 
            this.colParamCode.Caption = "参数编码";
            this.colParamCode.FieldName = "ParamCode";
            this.colParamCode.Name = "colParamCode";
            this.colParamCode.OptionsColumn.AllowEdit = false;
            this.colParamCode.Visible = true;
            this.colParamCode.VisibleIndex = 1;
            this.colParamCode.Width = 120;
            // 
            // colParamName
            // 
            this.colParamName.Caption = "参数名称";
            this.colParamName.FieldName = "ParamName";
            this.colParamName.Name = "colParamName";
            this.colParamName.OptionsColumn.AllowEdit = false;
            this.colParamName.Visible = true;
            this.colParamName.VisibleIndex = 2;
            this.colParamName.Width = 150;
            // 
            // colParamDataType
            // 
            this.colParamDataType.Caption = "参数数据类型";
            this.colParamDataType.FieldName = "ParamDataType";
            this.colParamDataType.Name = "colParamDataType";
            this.colParamDataType.OptionsColumn.AllowEdit = false;
            this.colParamDataType.Visible = true;
            this.colParamDataType.VisibleIndex = 3;
            this.colParamDataType.Width = 80;
            // 
            // colParamValue
            // 
            this.colParamValue.Caption = "参数值";
            this.colParamValue.FieldName = "ParamValue";
            this.colParamValue.Name = "colParamValue";
            this.colParamValue.Visible = true;
            this.colParamValue.VisibleIndex = 4;
            this.colParamValue.Width = 100;
            // 
            // colParamList
            // 
            this.colParamList.Caption = "参数列表";
            this.colParamList.FieldName = "ParamList";
            this.colParamList.Name = "colParamList";
            this.colParamList.OptionsColumn.AllowEdit = false;
            this.colParamList.Visible = true;
            this.colParamList.VisibleIndex = 5;
            this.colParamList.Width = 100;
            // 
            // colDescription
            // 
            this.colDescription.Caption = "参数说明";
            this.colDescription.FieldName = "Description";
            this.colDescription.Name = "colDescription";
            this.colDescription.OptionsColumn.AllowEdit = false;
            this.colDescription.Visible = true;
            this.colDescription.VisibleIndex = 6;
            this.colDescription.Width = 200;
            // 
            // frmSystemOptions
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.ClientSize = new System.Drawing.Size(700, 400);
            this.Controls.Add(this.gcSettings);
            this.Name = "frmSystemOptions";
            this.Text = "系统选项";
            this.Load += new System.EventHandler(this.frmSystemOptions_Load);
            ((System.ComponentModel.ISupportInitialize)(this.gcSettings)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvSettings)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraGrid.GridControl gcSettings;
        private DevExpress.XtraGrid.Views.Grid.GridView gvSettings;
        private DevExpress.XtraGrid.Columns.GridColumn colParamType;
        private DevExpress.XtraGrid.Columns.GridColumn colParamCode;
        private DevExpress.XtraGrid.Columns.GridColumn colParamName;
        private DevExpress.XtraGrid.Columns.GridColumn colParamDataType;
        private DevExpress.XtraGrid.Columns.GridColumn colParamValue;
        private DevExpress.XtraGrid.Columns.GridColumn colParamList;
        private DevExpress.XtraGrid.Columns.GridColumn colDescription;
    }
}
