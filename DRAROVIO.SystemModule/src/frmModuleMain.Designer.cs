namespace DRAROVIO.SystemModule
{
    partial class frmModuleMain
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
            this.menuStripMain = new System.Windows.Forms.MenuStrip();
            this.menuMainSystemModule = new System.Windows.Forms.ToolStripMenuItem();
            this.menuCompanyInfo = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItemUserMgr = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItemRole = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItemSetup = new System.Windows.Forms.ToolStripMenuItem();
            this.menuSysMessage = new System.Windows.Forms.ToolStripMenuItem();
            this.menuBusinessTables = new System.Windows.Forms.ToolStripMenuItem();
            this.menuDocNoRule = new System.Windows.Forms.ToolStripMenuItem();
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.btnCompanyInfo = new DevExpress.XtraEditors.SimpleButton();
            this.btnUserMgr = new DevExpress.XtraEditors.SimpleButton();
            this.btnRole = new DevExpress.XtraEditors.SimpleButton();
            this.btnSetup = new DevExpress.XtraEditors.SimpleButton();
            this.btnSysMessage = new DevExpress.XtraEditors.SimpleButton();
            this.btnBusinessTables = new DevExpress.XtraEditors.SimpleButton();
            this.btnDocNoRule = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.pnlContainer)).BeginInit();
            this.pnlContainer.SuspendLayout();
            this.menuStripMain.SuspendLayout();
            this.flowLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlContainer
            // 
            this.pnlContainer.Controls.Add(this.flowLayoutPanel1);
            this.pnlContainer.Controls.Add(this.menuStripMain);
            this.pnlContainer.Controls.SetChildIndex(this.menuStripMain, 0);
            this.pnlContainer.Controls.SetChildIndex(this.lbVersion, 0);
            this.pnlContainer.Controls.SetChildIndex(this.flowLayoutPanel1, 0);
            // 
            // menuStripMain
            // 
            this.menuStripMain.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuMainSystemModule});
            this.menuStripMain.Location = new System.Drawing.Point(2, 2);
            this.menuStripMain.Name = "menuStripMain";
            this.menuStripMain.Size = new System.Drawing.Size(678, 25);
            this.menuStripMain.TabIndex = 0;
            this.menuStripMain.Visible = false;
            // 
            // menuMainSystemModule
            // 
            this.menuMainSystemModule.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuCompanyInfo,
            this.menuItemUserMgr,
            this.menuItemRole,
            this.menuItemSetup,
            this.menuSysMessage,
            this.menuBusinessTables,
            this.menuDocNoRule});
            this.menuMainSystemModule.Name = "menuMainSystemModule";
            this.menuMainSystemModule.Size = new System.Drawing.Size(68, 21);
            this.menuMainSystemModule.Text = "系统管理";
            // 
            // menuCompanyInfo
            // 
            this.menuCompanyInfo.Name = "menuCompanyInfo";
            this.menuCompanyInfo.Size = new System.Drawing.Size(148, 22);
            this.menuCompanyInfo.Text = "系统设置";
            this.menuCompanyInfo.Click += new System.EventHandler(this.menuCompanyInfo_Click);
            // 
            // menuItemUserMgr
            // 
            this.menuItemUserMgr.Name = "menuItemUserMgr";
            this.menuItemUserMgr.Size = new System.Drawing.Size(148, 22);
            this.menuItemUserMgr.Text = "用户管理";
            this.menuItemUserMgr.Click += new System.EventHandler(this.menuItemUserMgr_Click);
            // 
            // menuItemRole
            // 
            this.menuItemRole.Name = "menuItemRole";
            this.menuItemRole.Size = new System.Drawing.Size(148, 22);
            this.menuItemRole.Text = "分配权限";
            this.menuItemRole.Click += new System.EventHandler(this.menuItemRole_Click);
            // 
            // menuItemSetup
            // 
            this.menuItemSetup.Name = "menuItemSetup";
            this.menuItemSetup.Size = new System.Drawing.Size(148, 22);
            this.menuItemSetup.Text = "系统选项";
            this.menuItemSetup.Click += new System.EventHandler(this.menuItemSetup_Click);
            // 
            // menuSysMessage
            // 
            this.menuSysMessage.Name = "menuSysMessage";
            this.menuSysMessage.Size = new System.Drawing.Size(148, 22);
            this.menuSysMessage.Text = "发送消息";
            this.menuSysMessage.Click += new System.EventHandler(this.menuSysMessage_Click);
            // 
            // menuBusinessTables
            // 
            this.menuBusinessTables.Name = "menuBusinessTables";
            this.menuBusinessTables.Size = new System.Drawing.Size(148, 22);
            this.menuBusinessTables.Text = "单据类型";
            this.menuBusinessTables.Click += new System.EventHandler(this.menuBusinessTables_Click);
            // 
            // menuDocNoRule
            // 
            this.menuDocNoRule.Name = "menuDocNoRule";
            this.menuDocNoRule.Size = new System.Drawing.Size(148, 22);
            this.menuDocNoRule.Text = "单据编号规则";
            this.menuDocNoRule.Click += new System.EventHandler(this.menuDocNoRule_Click);
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.Controls.Add(this.btnCompanyInfo);
            this.flowLayoutPanel1.Controls.Add(this.btnUserMgr);
            this.flowLayoutPanel1.Controls.Add(this.btnRole);
            this.flowLayoutPanel1.Controls.Add(this.btnSetup);
            this.flowLayoutPanel1.Controls.Add(this.btnSysMessage);
            this.flowLayoutPanel1.Controls.Add(this.btnBusinessTables);
            this.flowLayoutPanel1.Controls.Add(this.btnDocNoRule);
            this.flowLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flowLayoutPanel1.Location = new System.Drawing.Point(2, 2);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Padding = new System.Windows.Forms.Padding(5);
            this.flowLayoutPanel1.Size = new System.Drawing.Size(678, 374);
            this.flowLayoutPanel1.TabIndex = 165;
            // 
            // btnCompanyInfo
            // 
            this.btnCompanyInfo.Appearance.Options.UseTextOptions = true;
            this.btnCompanyInfo.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.btnCompanyInfo.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.HotFlat;
            this.btnCompanyInfo.Margin = new System.Windows.Forms.Padding(5);
            this.btnCompanyInfo.Name = "btnCompanyInfo";
            this.btnCompanyInfo.Size = new System.Drawing.Size(138, 60);
            this.btnCompanyInfo.TabIndex = 20;
            this.btnCompanyInfo.Text = "系统设置";
            this.btnCompanyInfo.Click += new System.EventHandler(this.menuCompanyInfo_Click);
            // 
            // btnUserMgr
            // 
            this.btnUserMgr.Appearance.Options.UseTextOptions = true;
            this.btnUserMgr.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.btnUserMgr.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.HotFlat;
            this.btnUserMgr.Margin = new System.Windows.Forms.Padding(5);
            this.btnUserMgr.Name = "btnUserMgr";
            this.btnUserMgr.Size = new System.Drawing.Size(138, 60);
            this.btnUserMgr.TabIndex = 21;
            this.btnUserMgr.Text = "用户管理";
            this.btnUserMgr.Click += new System.EventHandler(this.menuItemUserMgr_Click);
            // 
            // btnRole
            // 
            this.btnRole.Appearance.Options.UseTextOptions = true;
            this.btnRole.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.btnRole.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.HotFlat;
            this.btnRole.Margin = new System.Windows.Forms.Padding(5);
            this.btnRole.Name = "btnRole";
            this.btnRole.Size = new System.Drawing.Size(138, 60);
            this.btnRole.TabIndex = 22;
            this.btnRole.Text = "分配权限";
            this.btnRole.Click += new System.EventHandler(this.menuItemRole_Click);
            // 
            // btnSetup
            // 
            this.btnSetup.Appearance.Options.UseTextOptions = true;
            this.btnSetup.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.btnSetup.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.HotFlat;
            this.btnSetup.Margin = new System.Windows.Forms.Padding(5);
            this.btnSetup.Name = "btnSetup";
            this.btnSetup.Size = new System.Drawing.Size(138, 60);
            this.btnSetup.TabIndex = 23;
            this.btnSetup.Text = "系统选项";
            this.btnSetup.Click += new System.EventHandler(this.menuItemSetup_Click);
            // 
            // btnSysMessage
            // 
            this.btnSysMessage.Appearance.Options.UseTextOptions = true;
            this.btnSysMessage.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.btnSysMessage.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.HotFlat;
            this.btnSysMessage.Margin = new System.Windows.Forms.Padding(5);
            this.btnSysMessage.Name = "btnSysMessage";
            this.btnSysMessage.Size = new System.Drawing.Size(138, 60);
            this.btnSysMessage.TabIndex = 24;
            this.btnSysMessage.Text = "发送消息";
            this.btnSysMessage.Click += new System.EventHandler(this.menuSysMessage_Click);
            // 
            // btnBusinessTables
            // 
            this.btnBusinessTables.Appearance.Options.UseTextOptions = true;
            this.btnBusinessTables.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.btnBusinessTables.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.HotFlat;
            this.btnBusinessTables.Margin = new System.Windows.Forms.Padding(5);
            this.btnBusinessTables.Name = "btnBusinessTables";
            this.btnBusinessTables.Size = new System.Drawing.Size(138, 60);
            this.btnBusinessTables.TabIndex = 25;
            this.btnBusinessTables.Text = "单据类型";
            this.btnBusinessTables.Click += new System.EventHandler(this.menuBusinessTables_Click);
            // 
            // btnDocNoRule
            // 
            this.btnDocNoRule.Appearance.Options.UseTextOptions = true;
            this.btnDocNoRule.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.btnDocNoRule.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.HotFlat;
            this.btnDocNoRule.Margin = new System.Windows.Forms.Padding(5);
            this.btnDocNoRule.Name = "btnDocNoRule";
            this.btnDocNoRule.Size = new System.Drawing.Size(138, 60);
            this.btnDocNoRule.TabIndex = 26;
            this.btnDocNoRule.Text = "单据编号规则";
            this.btnDocNoRule.Click += new System.EventHandler(this.menuDocNoRule_Click);
            // 
            // frmModuleMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.ClientSize = new System.Drawing.Size(682, 397);
            this.MainMenuStrip = this.menuStripMain;
            this.Name = "frmModuleMain";
            this.Text = "系统管理";
            ((System.ComponentModel.ISupportInitialize)(this.pnlContainer)).EndInit();
            this.pnlContainer.ResumeLayout(false);
            this.pnlContainer.PerformLayout();
            this.menuStripMain.ResumeLayout(false);
            this.menuStripMain.PerformLayout();
            this.flowLayoutPanel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.MenuStrip menuStripMain;
        private System.Windows.Forms.ToolStripMenuItem menuMainSystemModule;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
        private System.Windows.Forms.ToolStripMenuItem menuCompanyInfo;
        private System.Windows.Forms.ToolStripMenuItem menuItemUserMgr;
        private System.Windows.Forms.ToolStripMenuItem menuItemRole;
        private System.Windows.Forms.ToolStripMenuItem menuItemSetup;
        private System.Windows.Forms.ToolStripMenuItem menuSysMessage;
        private System.Windows.Forms.ToolStripMenuItem menuBusinessTables;
        private System.Windows.Forms.ToolStripMenuItem menuDocNoRule;
        private DevExpress.XtraEditors.SimpleButton btnCompanyInfo;
        private DevExpress.XtraEditors.SimpleButton btnUserMgr;
        private DevExpress.XtraEditors.SimpleButton btnRole;
        private DevExpress.XtraEditors.SimpleButton btnSetup;
        private DevExpress.XtraEditors.SimpleButton btnSysMessage;
        private DevExpress.XtraEditors.SimpleButton btnBusinessTables;
        private DevExpress.XtraEditors.SimpleButton btnDocNoRule;
    }
}
