namespace DRAROVIO.SystemModule
{
    partial class frmUser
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
            this.gcUsers = new DevExpress.XtraGrid.GridControl();
            this.gvUsers = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colAccount = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colUserName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.pnlUser = new DevExpress.XtraEditors.PanelControl();
            this.lblAccount = new DevExpress.XtraEditors.LabelControl();
            this.txtAccount = new DevExpress.XtraEditors.TextEdit();
            this.lblUserName = new DevExpress.XtraEditors.LabelControl();
            this.txtUserName = new DevExpress.XtraEditors.TextEdit();
            this.lblPassword = new DevExpress.XtraEditors.LabelControl();
            this.txtPassword = new DevExpress.XtraEditors.TextEdit();
            this.pnlRole = new DevExpress.XtraEditors.PanelControl();
            this.lblRole = new DevExpress.XtraEditors.LabelControl();
            this.txtRole = new DevExpress.XtraEditors.LookUpEdit();
            this.btnAddRole = new DevExpress.XtraEditors.SimpleButton();
            this.btnEditRole = new DevExpress.XtraEditors.SimpleButton();
            this.btnRemoveRole = new DevExpress.XtraEditors.SimpleButton();
            this.gcUserRoles = new DevExpress.XtraGrid.GridControl();
            this.gvUserRoles = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colRoleName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colExpireDate = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repExpireDate = new DevExpress.XtraEditors.Repository.RepositoryItemDateEdit();
            ((System.ComponentModel.ISupportInitialize)(this.gcUsers)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvUsers)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pnlUser)).BeginInit();
            this.pnlUser.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtAccount.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtUserName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPassword.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pnlRole)).BeginInit();
            this.pnlRole.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtRole.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gcUserRoles)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvUserRoles)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repExpireDate)).BeginInit();
            this.SuspendLayout();
            // 
            // gcUsers
            // 
            this.gcUsers.Dock = System.Windows.Forms.DockStyle.Left;
            this.gcUsers.Location = new System.Drawing.Point(0, 0);
            this.gcUsers.MainView = this.gvUsers;
            this.gcUsers.Name = "gcUsers";
            this.gcUsers.Size = new System.Drawing.Size(200, 500);
            this.gcUsers.TabIndex = 0;
            this.gcUsers.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvUsers});
            // 
            // gvUsers
            // 
            this.gvUsers.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colAccount,
            this.colUserName});
            this.gvUsers.GridControl = this.gcUsers;
            this.gvUsers.Name = "gvUsers";
            this.gvUsers.OptionsBehavior.Editable = false;
            this.gvUsers.FocusedRowChanged += new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler(this.gvUsers_FocusedRowChanged);
            this.gvUsers.OptionsView.ShowGroupPanel = false;
            // 
            // colAccount
            // 
            this.colAccount.Caption = "帐号";
            this.colAccount.FieldName = "Account";
            this.colAccount.Name = "colAccount";
            this.colAccount.Visible = true;
            this.colAccount.VisibleIndex = 0;
            this.colAccount.Width = 80;
            // 
            // colUserName
            // 
            this.colUserName.Caption = "姓名";
            this.colUserName.FieldName = "UserName";
            this.colUserName.Name = "colUserName";
            this.colUserName.Visible = true;
            this.colUserName.VisibleIndex = 1;
            this.colUserName.Width = 100;
            // 
            // pnlUser
            // 
            this.pnlUser.Controls.Add(this.lblAccount);
            this.pnlUser.Controls.Add(this.txtAccount);
            this.pnlUser.Controls.Add(this.lblUserName);
            this.pnlUser.Controls.Add(this.txtUserName);
            this.pnlUser.Controls.Add(this.lblPassword);
            this.pnlUser.Controls.Add(this.txtPassword);
            this.pnlUser.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlUser.Location = new System.Drawing.Point(200, 0);
            this.pnlUser.Name = "pnlUser";
            this.pnlUser.Size = new System.Drawing.Size(600, 70);
            this.pnlUser.TabIndex = 1;
            // 
            // lblAccount
            // 
            this.lblAccount.Location = new System.Drawing.Point(20, 13);
            this.lblAccount.Name = "lblAccount";
            this.lblAccount.Size = new System.Drawing.Size(36, 14);
            this.lblAccount.TabIndex = 0;
            this.lblAccount.Text = "帐号：";
            // 
            // txtAccount
            // 
            this.txtAccount.Location = new System.Drawing.Point(103, 10);
            this.txtAccount.Name = "txtAccount";
            this.txtAccount.Size = new System.Drawing.Size(150, 20);
            this.txtAccount.TabIndex = 0;
            // 
            // lblUserName
            // 
            this.lblUserName.Location = new System.Drawing.Point(280, 13);
            this.lblUserName.Name = "lblUserName";
            this.lblUserName.Size = new System.Drawing.Size(36, 14);
            this.lblUserName.TabIndex = 0;
            this.lblUserName.Text = "姓名：";
            // 
            // txtUserName
            // 
            this.txtUserName.Location = new System.Drawing.Point(323, 10);
            this.txtUserName.Name = "txtUserName";
            this.txtUserName.Size = new System.Drawing.Size(150, 20);
            this.txtUserName.TabIndex = 1;
            // 
            // lblPassword
            // 
            this.lblPassword.Location = new System.Drawing.Point(20, 43);
            this.lblPassword.Name = "lblPassword";
            this.lblPassword.Size = new System.Drawing.Size(132, 14);
            this.lblPassword.TabIndex = 0;
            this.lblPassword.Text = "密码（不修改时留空）：";
            // 
            // txtPassword
            // 
            this.txtPassword.Location = new System.Drawing.Point(163, 40);
            this.txtPassword.Name = "txtPassword";
            this.txtPassword.Properties.PasswordChar = '*';
            this.txtPassword.Size = new System.Drawing.Size(150, 20);
            this.txtPassword.TabIndex = 2;
            // 
            // pnlRole
            // 
            this.pnlRole.Controls.Add(this.lblRole);
            this.pnlRole.Controls.Add(this.txtRole);
            this.pnlRole.Controls.Add(this.btnAddRole);
            this.pnlRole.Controls.Add(this.btnEditRole);
            this.pnlRole.Controls.Add(this.btnRemoveRole);
            this.pnlRole.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlRole.Location = new System.Drawing.Point(200, 70);
            this.pnlRole.Name = "pnlRole";
            this.pnlRole.Size = new System.Drawing.Size(600, 40);
            this.pnlRole.TabIndex = 2;
            // 
            // lblRole
            // 
            this.lblRole.Location = new System.Drawing.Point(20, 13);
            this.lblRole.Name = "lblRole";
            this.lblRole.Size = new System.Drawing.Size(36, 14);
            this.lblRole.TabIndex = 0;
            this.lblRole.Text = "角色：";
            // 
            // txtRole
            // 
            this.txtRole.Location = new System.Drawing.Point(103, 10);
            this.txtRole.Name = "txtRole";
            this.txtRole.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.txtRole.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("RoleID", 100, "角色编号"),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("RoleName", 150, "角色名称")});
            this.txtRole.Properties.NullText = "";
            this.txtRole.Size = new System.Drawing.Size(160, 20);
            this.txtRole.TabIndex = 0;
            // 
            // btnAddRole
            // 
            this.btnAddRole.Location = new System.Drawing.Point(280, 8);
            this.btnAddRole.Name = "btnAddRole";
            this.btnAddRole.Size = new System.Drawing.Size(80, 24);
            this.btnAddRole.TabIndex = 1;
            this.btnAddRole.Text = "添加角色";
            this.btnAddRole.Click += new System.EventHandler(this.btnAddRole_Click);
            // 
            // btnEditRole
            // 
            this.btnEditRole.Location = new System.Drawing.Point(370, 8);
            this.btnEditRole.Name = "btnEditRole";
            this.btnEditRole.Size = new System.Drawing.Size(80, 24);
            this.btnEditRole.TabIndex = 2;
            this.btnEditRole.Text = "修改角色";
            this.btnEditRole.Click += new System.EventHandler(this.btnEditRole_Click);
            // 
            // btnRemoveRole
            // 
            this.btnRemoveRole.Location = new System.Drawing.Point(460, 8);
            this.btnRemoveRole.Name = "btnRemoveRole";
            this.btnRemoveRole.Size = new System.Drawing.Size(80, 24);
            this.btnRemoveRole.TabIndex = 3;
            this.btnRemoveRole.Text = "移除角色";
            this.btnRemoveRole.Click += new System.EventHandler(this.btnRemoveRole_Click);
            // 
            // gcUserRoles
            // 
            this.gcUserRoles.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gcUserRoles.Location = new System.Drawing.Point(0, 0);
            this.gcUserRoles.MainView = this.gvUserRoles;
            this.gcUserRoles.Name = "gcUserRoles";
            this.gcUserRoles.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repExpireDate});
            this.gcUserRoles.Size = new System.Drawing.Size(600, 390);
            this.gcUserRoles.TabIndex = 3;
            this.gcUserRoles.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvUserRoles});
            // 
            // gvUserRoles
            // 
            this.gvUserRoles.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colRoleName,
            this.colExpireDate});
            this.gvUserRoles.GridControl = this.gcUserRoles;
            this.gvUserRoles.Name = "gvUserRoles";
            this.gvUserRoles.OptionsBehavior.Editable = false;
            this.gvUserRoles.OptionsView.ShowGroupPanel = false;
            // 
            // colRoleName
            // 
            this.colRoleName.Caption = "角色";
            this.colRoleName.FieldName = "RoleName";
            this.colRoleName.Name = "colRoleName";
            this.colRoleName.Visible = true;
            this.colRoleName.VisibleIndex = 0;
            this.colRoleName.Width = 150;
            // 
            // colExpireDate
            // 
            this.colExpireDate.Caption = "过期日期";
            this.colExpireDate.FieldName = "ExpireDate";
            this.colExpireDate.Name = "colExpireDate";
            this.colExpireDate.ColumnEdit = this.repExpireDate;
            this.colExpireDate.Visible = true;
            this.colExpireDate.VisibleIndex = 1;
            this.colExpireDate.Width = 100;
            // 
            // repExpireDate
            // 
            this.repExpireDate.Name = "repExpireDate";
            // 
            // frmUser
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.ClientSize = new System.Drawing.Size(800, 500);
            this.Controls.Add(this.gcUserRoles);
            this.Controls.Add(this.pnlRole);
            this.Controls.Add(this.pnlUser);
            this.Controls.Add(this.gcUsers);
            this.Name = "frmUser";
            this.Text = "用户管理";
            this.Load += new System.EventHandler(this.frmUser_Load);
            ((System.ComponentModel.ISupportInitialize)(this.gcUsers)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvUsers)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pnlUser)).EndInit();
            this.pnlUser.ResumeLayout(false);
            this.pnlUser.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtAccount.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtUserName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPassword.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pnlRole)).EndInit();
            this.pnlRole.ResumeLayout(false);
            this.pnlRole.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtRole.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gcUserRoles)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvUserRoles)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repExpireDate)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraGrid.GridControl gcUsers;
        private DevExpress.XtraGrid.Views.Grid.GridView gvUsers;
        private DevExpress.XtraGrid.Columns.GridColumn colAccount;
        private DevExpress.XtraGrid.Columns.GridColumn colUserName;
        private DevExpress.XtraEditors.PanelControl pnlUser;
        private DevExpress.XtraEditors.LabelControl lblAccount;
        private DevExpress.XtraEditors.TextEdit txtAccount;
        private DevExpress.XtraEditors.LabelControl lblUserName;
        private DevExpress.XtraEditors.TextEdit txtUserName;
        private DevExpress.XtraEditors.LabelControl lblPassword;
        private DevExpress.XtraEditors.TextEdit txtPassword;
        private DevExpress.XtraEditors.PanelControl pnlRole;
        private DevExpress.XtraEditors.LabelControl lblRole;
        private DevExpress.XtraEditors.LookUpEdit txtRole;
        private DevExpress.XtraEditors.SimpleButton btnAddRole;
        private DevExpress.XtraEditors.SimpleButton btnEditRole;
        private DevExpress.XtraEditors.SimpleButton btnRemoveRole;
        private DevExpress.XtraGrid.GridControl gcUserRoles;
        private DevExpress.XtraGrid.Views.Grid.GridView gvUserRoles;
        private DevExpress.XtraGrid.Columns.GridColumn colRoleName;
        private DevExpress.XtraGrid.Columns.GridColumn colExpireDate;
        private DevExpress.XtraEditors.Repository.RepositoryItemDateEdit repExpireDate;
    }
}
