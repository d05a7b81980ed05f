namespace DRAROVIO.SystemModule
{
    partial class frmCompanyInfo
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
            this.pnlEditor = new DevExpress.XtraEditors.PanelControl();
            this.lblCompanyCode = new DevExpress.XtraEditors.LabelControl();
            this.txtCompanyCode = new DevExpress.XtraEditors.TextEdit();
            this.lblNativeName = new DevExpress.XtraEditors.LabelControl();
            this.txtNativeName = new DevExpress.XtraEditors.TextEdit();
            this.lblEnglishName = new DevExpress.XtraEditors.LabelControl();
            this.txtEnglishName = new DevExpress.XtraEditors.TextEdit();
            this.lblAddress = new DevExpress.XtraEditors.LabelControl();
            this.txtAddress = new DevExpress.XtraEditors.TextEdit();
            this.lblTel = new DevExpress.XtraEditors.LabelControl();
            this.txtTel = new DevExpress.XtraEditors.TextEdit();
            this.lblFax = new DevExpress.XtraEditors.LabelControl();
            this.txtFax = new DevExpress.XtraEditors.TextEdit();
            ((System.ComponentModel.ISupportInitialize)(this.pnlEditor)).BeginInit();
            this.pnlEditor.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtCompanyCode.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNativeName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtEnglishName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAddress.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTel.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtFax.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // pnlEditor
            // 
            this.pnlEditor.Controls.Add(this.lblCompanyCode);
            this.pnlEditor.Controls.Add(this.txtCompanyCode);
            this.pnlEditor.Controls.Add(this.lblNativeName);
            this.pnlEditor.Controls.Add(this.txtNativeName);
            this.pnlEditor.Controls.Add(this.lblEnglishName);
            this.pnlEditor.Controls.Add(this.txtEnglishName);
            this.pnlEditor.Controls.Add(this.lblAddress);
            this.pnlEditor.Controls.Add(this.txtAddress);
            this.pnlEditor.Controls.Add(this.lblTel);
            this.pnlEditor.Controls.Add(this.txtTel);
            this.pnlEditor.Controls.Add(this.lblFax);
            this.pnlEditor.Controls.Add(this.txtFax);
            this.pnlEditor.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlEditor.Location = new System.Drawing.Point(0, 0);
            this.pnlEditor.Name = "pnlEditor";
            this.pnlEditor.Size = new System.Drawing.Size(600, 300);
            this.pnlEditor.TabIndex = 0;
            // 
            // lblCompanyCode
            // 
            this.lblCompanyCode.Location = new System.Drawing.Point(20, 23);
            this.lblCompanyCode.Name = "lblCompanyCode";
            this.lblCompanyCode.Size = new System.Drawing.Size(60, 14);
            this.lblCompanyCode.TabIndex = 0;
            this.lblCompanyCode.Text = "公司编号：";
            // 
            // txtCompanyCode
            // 
            this.txtCompanyCode.Location = new System.Drawing.Point(103, 20);
            this.txtCompanyCode.Name = "txtCompanyCode";
            this.txtCompanyCode.Size = new System.Drawing.Size(400, 20);
            this.txtCompanyCode.TabIndex = 0;
            // 
            // lblNativeName
            // 
            this.lblNativeName.Location = new System.Drawing.Point(20, 53);
            this.lblNativeName.Name = "lblNativeName";
            this.lblNativeName.Size = new System.Drawing.Size(60, 14);
            this.lblNativeName.TabIndex = 0;
            this.lblNativeName.Text = "公司名称：";
            // 
            // txtNativeName
            // 
            this.txtNativeName.Location = new System.Drawing.Point(103, 50);
            this.txtNativeName.Name = "txtNativeName";
            this.txtNativeName.Size = new System.Drawing.Size(400, 20);
            this.txtNativeName.TabIndex = 1;
            // 
            // lblEnglishName
            // 
            this.lblEnglishName.Location = new System.Drawing.Point(20, 83);
            this.lblEnglishName.Name = "lblEnglishName";
            this.lblEnglishName.Size = new System.Drawing.Size(60, 14);
            this.lblEnglishName.TabIndex = 0;
            this.lblEnglishName.Text = "英文名称：";
            // 
            // txtEnglishName
            // 
            this.txtEnglishName.Location = new System.Drawing.Point(103, 80);
            this.txtEnglishName.Name = "txtEnglishName";
            this.txtEnglishName.Size = new System.Drawing.Size(400, 20);
            this.txtEnglishName.TabIndex = 2;
            // 
            // lblAddress
            // 
            this.lblAddress.Location = new System.Drawing.Point(20, 113);
            this.lblAddress.Name = "lblAddress";
            this.lblAddress.Size = new System.Drawing.Size(60, 14);
            this.lblAddress.TabIndex = 0;
            this.lblAddress.Text = "地址：";
            // 
            // txtAddress
            // 
            this.txtAddress.Location = new System.Drawing.Point(103, 110);
            this.txtAddress.Name = "txtAddress";
            this.txtAddress.Size = new System.Drawing.Size(400, 20);
            this.txtAddress.TabIndex = 3;
            // 
            // lblTel
            // 
            this.lblTel.Location = new System.Drawing.Point(20, 143);
            this.lblTel.Name = "lblTel";
            this.lblTel.Size = new System.Drawing.Size(60, 14);
            this.lblTel.TabIndex = 0;
            this.lblTel.Text = "电话：";
            // 
            // txtTel
            // 
            this.txtTel.Location = new System.Drawing.Point(103, 140);
            this.txtTel.Name = "txtTel";
            this.txtTel.Size = new System.Drawing.Size(400, 20);
            this.txtTel.TabIndex = 4;
            // 
            // lblFax
            // 
            this.lblFax.Location = new System.Drawing.Point(20, 173);
            this.lblFax.Name = "lblFax";
            this.lblFax.Size = new System.Drawing.Size(60, 14);
            this.lblFax.TabIndex = 0;
            this.lblFax.Text = "传真：";
            // 
            // txtFax
            // 
            this.txtFax.Location = new System.Drawing.Point(103, 170);
            this.txtFax.Name = "txtFax";
            this.txtFax.Size = new System.Drawing.Size(400, 20);
            this.txtFax.TabIndex = 5;
            // 
            // frmCompanyInfo
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.ClientSize = new System.Drawing.Size(600, 300);
            this.Controls.Add(this.pnlEditor);
            this.Name = "frmCompanyInfo";
            this.Text = "公司资料";
            this.Load += new System.EventHandler(this.frmCompanyInfo_Load);
            ((System.ComponentModel.ISupportInitialize)(this.pnlEditor)).EndInit();
            this.pnlEditor.ResumeLayout(false);
            this.pnlEditor.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtCompanyCode.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNativeName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtEnglishName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAddress.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTel.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtFax.Properties)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraEditors.PanelControl pnlEditor;
        private DevExpress.XtraEditors.LabelControl lblCompanyCode;
        private DevExpress.XtraEditors.TextEdit txtCompanyCode;
        private DevExpress.XtraEditors.LabelControl lblNativeName;
        private DevExpress.XtraEditors.TextEdit txtNativeName;
        private DevExpress.XtraEditors.LabelControl lblEnglishName;
        private DevExpress.XtraEditors.TextEdit txtEnglishName;
        private DevExpress.XtraEditors.LabelControl lblAddress;
        private DevExpress.XtraEditors.TextEdit txtAddress;
        private DevExpress.XtraEditors.LabelControl lblTel;
        private DevExpress.XtraEditors.TextEdit txtTel;
        private DevExpress.XtraEditors.LabelControl lblFax;
        private DevExpress.XtraEditors.TextEdit txtFax;
    }
}
