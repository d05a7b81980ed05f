namespace DRAROVIO.SystemModule
{
    partial class frmRole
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
            this.pnlRole = new DevExpress.XtraEditors.PanelControl();
            this.lblRoleID = new DevExpress.XtraEditors.LabelControl();
            this.txtRoleID = new DevExpress.XtraEditors.TextEdit();
            this.lblRoleName = new DevExpress.XtraEditors.LabelControl();
            this.txtRoleName = new DevExpress.XtraEditors.TextEdit();
            this.gcRoles = new DevExpress.XtraGrid.GridControl();
            this.gvRoles = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colRoleID = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colRoleName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.tvActions = new System.Windows.Forms.TreeView();
            ((System.ComponentModel.ISupportInitialize)(this.pnlRole)).BeginInit();
            this.pnlRole.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtRoleID.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtRoleName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gcRoles)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvRoles)).BeginInit();
            this.SuspendLayout();
            // 
            // pnlRole
            // 
            this.pnlRole.Controls.Add(this.lblRoleID);
            this.pnlRole.Controls.Add(this.txtRoleID);
            this.pnlRole.Controls.Add(this.lblRoleName);
            this.pnlRole.Controls.Add(this.txtRoleName);
            this.pnlRole.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlRole.Location = new System.Drawing.Point(0, 0);
            this.pnlRole.Name = "pnlRole";
            this.pnlRole.Size = new System.Drawing.Size(800, 40);
            this.pnlRole.TabIndex = 0;
            // 
            // lblRoleID
            // 
            this.lblRoleID.Location = new System.Drawing.Point(20, 13);
            this.lblRoleID.Name = "lblRoleID";
            this.lblRoleID.Size = new System.Drawing.Size(60, 14);
            this.lblRoleID.TabIndex = 0;
            this.lblRoleID.Text = "角色编号：";
            // 
            // txtRoleID
            // 
            this.txtRoleID.Location = new System.Drawing.Point(103, 10);
            this.txtRoleID.Name = "txtRoleID";
            this.txtRoleID.Size = new System.Drawing.Size(150, 20);
            this.txtRoleID.TabIndex = 0;
            // 
            // lblRoleName
            // 
            this.lblRoleName.Location = new System.Drawing.Point(280, 13);
            this.lblRoleName.Name = "lblRoleName";
            this.lblRoleName.Size = new System.Drawing.Size(60, 14);
            this.lblRoleName.TabIndex = 0;
            this.lblRoleName.Text = "角色名称：";
            // 
            // txtRoleName
            // 
            this.txtRoleName.Location = new System.Drawing.Point(363, 10);
            this.txtRoleName.Name = "txtRoleName";
            this.txtRoleName.Size = new System.Drawing.Size(200, 20);
            this.txtRoleName.TabIndex = 1;
            // 
            // gcRoles
            // 
            this.gcRoles.Dock = System.Windows.Forms.DockStyle.Left;
            this.gcRoles.Location = new System.Drawing.Point(0, 0);
            this.gcRoles.MainView = this.gvRoles;
            this.gcRoles.Name = "gcRoles";
            this.gcRoles.Size = new System.Drawing.Size(200, 460);
            this.gcRoles.TabIndex = 1;
            this.gcRoles.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvRoles});
            // 
            // gvRoles
            // 
            this.gvRoles.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colRoleID,
            this.colRoleName});
            this.gvRoles.GridControl = this.gcRoles;
            this.gvRoles.Name = "gvRoles";
            this.gvRoles.OptionsBehavior.Editable = false;
            this.gvRoles.OptionsView.ShowGroupPanel = false;
            this.gvRoles.FocusedRowChanged += new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler(this.gvRoles_FocusedRowChanged);
            // 
            // colRoleID
            // 
            this.colRoleID.Caption = "角色编号";
            this.colRoleID.FieldName = "RoleID";
            this.colRoleID.Name = "colRoleID";
            this.colRoleID.Visible = true;
            this.colRoleID.VisibleIndex = 0;
            this.colRoleID.Width = 80;
            // 
            // colRoleName
            // 
            this.colRoleName.Caption = "角色名称";
            this.colRoleName.FieldName = "RoleName";
            this.colRoleName.Name = "colRoleName";
            this.colRoleName.Visible = true;
            this.colRoleName.VisibleIndex = 1;
            this.colRoleName.Width = 100;
            // 
            // tvActions
            // 
            this.tvActions.CheckBoxes = true;
            this.tvActions.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tvActions.Location = new System.Drawing.Point(200, 40);
            this.tvActions.Name = "tvActions";
            this.tvActions.Size = new System.Drawing.Size(600, 460);
            this.tvActions.TabIndex = 2;
            // 
            // frmRole
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.ClientSize = new System.Drawing.Size(800, 500);
            this.Controls.Add(this.tvActions);
            this.Controls.Add(this.gcRoles);
            this.Controls.Add(this.pnlRole);
            this.Name = "frmRole";
            this.Text = "分配权限";
            this.Load += new System.EventHandler(this.frmRole_Load);
            ((System.ComponentModel.ISupportInitialize)(this.pnlRole)).EndInit();
            this.pnlRole.ResumeLayout(false);
            this.pnlRole.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtRoleID.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtRoleName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gcRoles)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvRoles)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraEditors.PanelControl pnlRole;
        private DevExpress.XtraEditors.LabelControl lblRoleID;
        private DevExpress.XtraEditors.TextEdit txtRoleID;
        private DevExpress.XtraEditors.LabelControl lblRoleName;
        private DevExpress.XtraEditors.TextEdit txtRoleName;
        private DevExpress.XtraGrid.GridControl gcRoles;
        private DevExpress.XtraGrid.Views.Grid.GridView gvRoles;
        private DevExpress.XtraGrid.Columns.GridColumn colRoleID;
        private DevExpress.XtraGrid.Columns.GridColumn colRoleName;
        private System.Windows.Forms.TreeView tvActions;
    }
}
