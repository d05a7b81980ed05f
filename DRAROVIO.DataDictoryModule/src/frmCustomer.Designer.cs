namespace DRAROVIO.DataDictoryModule
{
    partial class frmCustomer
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
            this.colCustomerCode = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colCustomerName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colZJM = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colContact = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colContactPhone = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colCustomerAddress = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colf_stand_pack = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colf_is_Activate = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colf_system_user_id = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colCreatedBy = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colCreationDate = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colLastUpdatedBy = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colLastUpdateDate = new DevExpress.XtraGrid.Columns.GridColumn();
            this.pnlSearch = new DevExpress.XtraEditors.PanelControl();
            this.lblContent = new DevExpress.XtraEditors.LabelControl();
            this.txtContent = new DevExpress.XtraEditors.TextEdit();
            this.pcDetailEditor = new DevExpress.XtraEditors.PanelControl();
            this.lblCustomerCode = new DevExpress.XtraEditors.LabelControl();
            this.txtCustomerCode = new DevExpress.XtraEditors.TextEdit();
            this.lblCustomerName = new DevExpress.XtraEditors.LabelControl();
            this.txtCustomerName = new DevExpress.XtraEditors.TextEdit();
            this.lblZJM = new DevExpress.XtraEditors.LabelControl();
            this.txtZJM = new DevExpress.XtraEditors.TextEdit();
            this.lblContact = new DevExpress.XtraEditors.LabelControl();
            this.txtContact = new DevExpress.XtraEditors.TextEdit();
            this.lblContactPhone = new DevExpress.XtraEditors.LabelControl();
            this.txtContactPhone = new DevExpress.XtraEditors.TextEdit();
            this.lblCustomerAddress = new DevExpress.XtraEditors.LabelControl();
            this.txtCustomerAddress = new DevExpress.XtraEditors.TextEdit();
            this.lblf_stand_pack = new DevExpress.XtraEditors.LabelControl();
            this.txtf_stand_pack = new DevExpress.XtraEditors.SpinEdit();
            this.lblWool = new DevExpress.XtraEditors.LabelControl();
            this.gcWool = new DevExpress.XtraGrid.GridControl();
            this.gvWool = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colf_WoolSpec = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repWoolSpec = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.colf_stand_wt = new DevExpress.XtraGrid.Columns.GridColumn();
            this.tpSummary.SuspendLayout();
            this.tpDetail.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gcSummary)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvSummary)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pnlSearch)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtContent.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pcDetailEditor)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCustomerCode.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCustomerName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtZJM.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtContact.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtContactPhone.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCustomerAddress.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtf_stand_pack.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gcWool)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvWool)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repWoolSpec)).BeginInit();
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
            this.colCustomerCode,
            this.colCustomerName,
            this.colZJM,
            this.colContact,
            this.colContactPhone,
            this.colCustomerAddress,
            this.colf_stand_pack,
            this.colf_is_Activate,
            this.colf_system_user_id,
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
            // colCustomerCode
            // 
            this.colCustomerCode.Caption = "客户编号";
            this.colCustomerCode.FieldName = "CustomerCode";
            this.colCustomerCode.Name = "colCustomerCode";
            this.colCustomerCode.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Count, "CustomerCode", "条数:{0}")});
            this.colCustomerCode.Visible = true;
            this.colCustomerCode.VisibleIndex = 0;
            this.colCustomerCode.Width = 100;
            // 
            // colCustomerName
            // 
            this.colCustomerName.Caption = "客户名称";
            this.colCustomerName.FieldName = "CustomerName";
            this.colCustomerName.Name = "colCustomerName";
            this.colCustomerName.Visible = true;
            this.colCustomerName.VisibleIndex = 1;
            this.colCustomerName.Width = 160;
            // 
            // colZJM
            // 
            this.colZJM.Caption = "助记码";
            this.colZJM.FieldName = "ZJM";
            this.colZJM.Name = "colZJM";
            this.colZJM.Visible = true;
            this.colZJM.VisibleIndex = 2;
            this.colZJM.Width = 80;
            // 
            // colContact
            // 
            this.colContact.Caption = "联系人";
            this.colContact.FieldName = "Contact";
            this.colContact.Name = "colContact";
            this.colContact.Visible = true;
            this.colContact.VisibleIndex = 3;
            this.colContact.Width = 80;
            // 
            // colContactPhone
            // 
            this.colContactPhone.Caption = "手机号";
            this.colContactPhone.FieldName = "ContactPhone";
            this.colContactPhone.Name = "colContactPhone";
            this.colContactPhone.Visible = true;
            this.colContactPhone.VisibleIndex = 4;
            this.colContactPhone.Width = 110;
            // 
            // colCustomerAddress
            // 
            this.colCustomerAddress.Caption = "地址";
            this.colCustomerAddress.FieldName = "CustomerAddress";
            this.colCustomerAddress.Name = "colCustomerAddress";
            this.colCustomerAddress.Visible = true;
            this.colCustomerAddress.VisibleIndex = 5;
            this.colCustomerAddress.Width = 200;
            // 
            // colf_stand_pack
            // 
            this.colf_stand_pack.Caption = "标准包重";
            this.colf_stand_pack.FieldName = "f_stand_pack";
            this.colf_stand_pack.Name = "colf_stand_pack";
            this.colf_stand_pack.Visible = true;
            this.colf_stand_pack.VisibleIndex = 6;
            this.colf_stand_pack.Width = 80;
            // 
            // colf_is_Activate
            // 
            this.colf_is_Activate.Caption = "激活";
            this.colf_is_Activate.FieldName = "f_is_Activate";
            this.colf_is_Activate.Name = "colf_is_Activate";
            this.colf_is_Activate.Visible = true;
            this.colf_is_Activate.VisibleIndex = 7;
            this.colf_is_Activate.Width = 50;
            // 
            // colf_system_user_id
            // 
            this.colf_system_user_id.Caption = "系统用户";
            this.colf_system_user_id.FieldName = "f_system_user_id";
            this.colf_system_user_id.Name = "colf_system_user_id";
            this.colf_system_user_id.Visible = true;
            this.colf_system_user_id.VisibleIndex = 8;
            this.colf_system_user_id.Width = 100;
            // 
            // colCreatedBy
            // 
            this.colCreatedBy.Caption = "创建人";
            this.colCreatedBy.FieldName = "CreatedBy";
            this.colCreatedBy.Name = "colCreatedBy";
            this.colCreatedBy.Visible = true;
            this.colCreatedBy.VisibleIndex = 9;
            this.colCreatedBy.Width = 80;
            // 
            // colCreationDate
            // 
            this.colCreationDate.Caption = "创建日期";
            this.colCreationDate.FieldName = "CreationDate";
            this.colCreationDate.Name = "colCreationDate";
            this.colCreationDate.Visible = true;
            this.colCreationDate.VisibleIndex = 10;
            this.colCreationDate.Width = 120;
            // 
            // colLastUpdatedBy
            // 
            this.colLastUpdatedBy.Caption = "修改人";
            this.colLastUpdatedBy.FieldName = "LastUpdatedBy";
            this.colLastUpdatedBy.Name = "colLastUpdatedBy";
            this.colLastUpdatedBy.Visible = true;
            this.colLastUpdatedBy.VisibleIndex = 11;
            this.colLastUpdatedBy.Width = 80;
            // 
            // colLastUpdateDate
            // 
            this.colLastUpdateDate.Caption = "修改日期";
            this.colLastUpdateDate.FieldName = "LastUpdateDate";
            this.colLastUpdateDate.Name = "colLastUpdateDate";
            this.colLastUpdateDate.Visible = true;
            this.colLastUpdateDate.VisibleIndex = 12;
            this.colLastUpdateDate.Width = 120;
            // 
            // pcDetailEditor
            // 
            this.pcDetailEditor.Controls.Add(this.lblCustomerCode);
            this.pcDetailEditor.Controls.Add(this.txtCustomerCode);
            this.pcDetailEditor.Controls.Add(this.lblCustomerName);
            this.pcDetailEditor.Controls.Add(this.txtCustomerName);
            this.pcDetailEditor.Controls.Add(this.lblZJM);
            this.pcDetailEditor.Controls.Add(this.txtZJM);
            this.pcDetailEditor.Controls.Add(this.lblContact);
            this.pcDetailEditor.Controls.Add(this.txtContact);
            this.pcDetailEditor.Controls.Add(this.lblContactPhone);
            this.pcDetailEditor.Controls.Add(this.txtContactPhone);
            this.pcDetailEditor.Controls.Add(this.lblCustomerAddress);
            this.pcDetailEditor.Controls.Add(this.txtCustomerAddress);
            this.pcDetailEditor.Controls.Add(this.lblf_stand_pack);
            this.pcDetailEditor.Controls.Add(this.txtf_stand_pack);
            this.pcDetailEditor.Controls.Add(this.lblWool);
            this.pcDetailEditor.Controls.Add(this.gcWool);
            this.pcDetailEditor.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pcDetailEditor.Location = new System.Drawing.Point(0, 0);
            this.pcDetailEditor.Name = "pcDetailEditor";
            this.pcDetailEditor.Size = new System.Drawing.Size(823, 588);
            this.pcDetailEditor.TabIndex = 0;
            // 
            // lblCustomerCode
            // 
            this.lblCustomerCode.Location = new System.Drawing.Point(40, 33);
            this.lblCustomerCode.Name = "lblCustomerCode";
            this.lblCustomerCode.Size = new System.Drawing.Size(84, 14);
            this.lblCustomerCode.TabIndex = 0;
            this.lblCustomerCode.Text = "客户编号：";
            // 
            // txtCustomerCode
            // 
            this.txtCustomerCode.Location = new System.Drawing.Point(130, 30);
            this.txtCustomerCode.Name = "txtCustomerCode";
            this.txtCustomerCode.Size = new System.Drawing.Size(220, 20);
            this.txtCustomerCode.TabIndex = 1;
            // 
            // lblCustomerName
            // 
            this.lblCustomerName.Location = new System.Drawing.Point(40, 65);
            this.lblCustomerName.Name = "lblCustomerName";
            this.lblCustomerName.Size = new System.Drawing.Size(84, 14);
            this.lblCustomerName.TabIndex = 2;
            this.lblCustomerName.Text = "客户名称：";
            // 
            // txtCustomerName
            // 
            this.txtCustomerName.Location = new System.Drawing.Point(130, 62);
            this.txtCustomerName.Name = "txtCustomerName";
            this.txtCustomerName.Size = new System.Drawing.Size(220, 20);
            this.txtCustomerName.TabIndex = 3;
            // 
            // lblZJM
            // 
            this.lblZJM.Location = new System.Drawing.Point(40, 97);
            this.lblZJM.Name = "lblZJM";
            this.lblZJM.Size = new System.Drawing.Size(84, 14);
            this.lblZJM.TabIndex = 4;
            this.lblZJM.Text = "助记码：";
            // 
            // txtZJM
            // 
            this.txtZJM.Location = new System.Drawing.Point(130, 94);
            this.txtZJM.Name = "txtZJM";
            this.txtZJM.Size = new System.Drawing.Size(220, 20);
            this.txtZJM.TabIndex = 5;
            // 
            // lblContact
            // 
            this.lblContact.Location = new System.Drawing.Point(40, 129);
            this.lblContact.Name = "lblContact";
            this.lblContact.Size = new System.Drawing.Size(84, 14);
            this.lblContact.TabIndex = 6;
            this.lblContact.Text = "联系人：";
            // 
            // txtContact
            // 
            this.txtContact.Location = new System.Drawing.Point(130, 126);
            this.txtContact.Name = "txtContact";
            this.txtContact.Size = new System.Drawing.Size(220, 20);
            this.txtContact.TabIndex = 7;
            // 
            // lblContactPhone
            // 
            this.lblContactPhone.Location = new System.Drawing.Point(40, 161);
            this.lblContactPhone.Name = "lblContactPhone";
            this.lblContactPhone.Size = new System.Drawing.Size(84, 14);
            this.lblContactPhone.TabIndex = 8;
            this.lblContactPhone.Text = "手机号：";
            // 
            // txtContactPhone
            // 
            this.txtContactPhone.Location = new System.Drawing.Point(130, 158);
            this.txtContactPhone.Name = "txtContactPhone";
            this.txtContactPhone.Size = new System.Drawing.Size(220, 20);
            this.txtContactPhone.TabIndex = 9;
            // 
            // lblCustomerAddress
            // 
            this.lblCustomerAddress.Location = new System.Drawing.Point(40, 193);
            this.lblCustomerAddress.Name = "lblCustomerAddress";
            this.lblCustomerAddress.Size = new System.Drawing.Size(84, 14);
            this.lblCustomerAddress.TabIndex = 10;
            this.lblCustomerAddress.Text = "地址：";
            // 
            // txtCustomerAddress
            // 
            this.txtCustomerAddress.Location = new System.Drawing.Point(130, 190);
            this.txtCustomerAddress.Name = "txtCustomerAddress";
            this.txtCustomerAddress.Size = new System.Drawing.Size(220, 20);
            this.txtCustomerAddress.TabIndex = 11;
            // 
            // lblf_stand_pack
            // 
            this.lblf_stand_pack.Location = new System.Drawing.Point(40, 225);
            this.lblf_stand_pack.Name = "lblf_stand_pack";
            this.lblf_stand_pack.Size = new System.Drawing.Size(84, 14);
            this.lblf_stand_pack.TabIndex = 12;
            this.lblf_stand_pack.Text = "标准包重：";
            // 
            // txtf_stand_pack
            // 
            this.txtf_stand_pack.Location = new System.Drawing.Point(130, 222);
            this.txtf_stand_pack.Name = "txtf_stand_pack";
            this.txtf_stand_pack.Size = new System.Drawing.Size(220, 20);
            this.txtf_stand_pack.TabIndex = 13;
            // 
            // lblWool
            // 
            this.lblWool.Location = new System.Drawing.Point(40, 257);
            this.lblWool.Name = "lblWool";
            this.lblWool.Size = new System.Drawing.Size(84, 14);
            this.lblWool.TabIndex = 14;
            this.lblWool.Text = "羊毛规格：";
            // 
            // gcWool
            // 
            this.gcWool.EmbeddedNavigator.Buttons.CancelEdit.Visible = false;
            this.gcWool.EmbeddedNavigator.Buttons.Edit.Visible = false;
            this.gcWool.EmbeddedNavigator.Buttons.EndEdit.Visible = false;
            this.gcWool.EmbeddedNavigator.Buttons.NextPage.Visible = false;
            this.gcWool.EmbeddedNavigator.Buttons.PrevPage.Visible = false;
            this.gcWool.Location = new System.Drawing.Point(130, 254);
            this.gcWool.MainView = this.gvWool;
            this.gcWool.Name = "gcWool";
            this.gcWool.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repWoolSpec});
            this.gcWool.Size = new System.Drawing.Size(360, 180);
            this.gcWool.TabIndex = 15;
            this.gcWool.UseEmbeddedNavigator = true;
            this.gcWool.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvWool});
            // 
            // gvWool
            // 
            this.gvWool.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colf_WoolSpec,
            this.colf_stand_wt});
            this.gvWool.GridControl = this.gcWool;
            this.gvWool.Name = "gvWool";
            this.gvWool.OptionsView.ShowGroupPanel = false;
            // 
            // colf_WoolSpec
            // 
            this.colf_WoolSpec.Caption = "规格";
            this.colf_WoolSpec.ColumnEdit = this.repWoolSpec;
            this.colf_WoolSpec.FieldName = "f_WoolSpec";
            this.colf_WoolSpec.Name = "colf_WoolSpec";
            this.colf_WoolSpec.Visible = true;
            this.colf_WoolSpec.VisibleIndex = 0;
            this.colf_WoolSpec.Width = 200;
            // 
            // repWoolSpec
            // 
            this.repWoolSpec.Name = "repWoolSpec";
            this.repWoolSpec.NullText = "";
            // 
            // colf_stand_wt
            // 
            this.colf_stand_wt.Caption = "标准重量";
            this.colf_stand_wt.FieldName = "f_stand_wt";
            this.colf_stand_wt.Name = "colf_stand_wt";
            this.colf_stand_wt.Visible = true;
            this.colf_stand_wt.VisibleIndex = 1;
            this.colf_stand_wt.Width = 120;
            // 
            // frmCustomer
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.ClientSize = new System.Drawing.Size(833, 621);
            this.Name = "frmCustomer";
            this.Text = "客户档案";
            this.Load += new System.EventHandler(this.frmCustomer_Load);
            this.tpSummary.ResumeLayout(false);
            this.tpDetail.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gcSummary)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvSummary)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pnlSearch)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtContent.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pcDetailEditor)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCustomerCode.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCustomerName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtZJM.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtContact.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtContactPhone.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCustomerAddress.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtf_stand_pack.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gcWool)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvWool)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repWoolSpec)).EndInit();
            this.pnlSearch.ResumeLayout(false);
            this.pnlSearch.PerformLayout();
            this.pcDetailEditor.ResumeLayout(false);
            this.pcDetailEditor.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraGrid.GridControl gcSummary;
        private DevExpress.XtraGrid.Views.Grid.GridView gvSummary;
        private DevExpress.XtraGrid.Columns.GridColumn colCustomerCode;
        private DevExpress.XtraGrid.Columns.GridColumn colCustomerName;
        private DevExpress.XtraGrid.Columns.GridColumn colZJM;
        private DevExpress.XtraGrid.Columns.GridColumn colContact;
        private DevExpress.XtraGrid.Columns.GridColumn colContactPhone;
        private DevExpress.XtraGrid.Columns.GridColumn colCustomerAddress;
        private DevExpress.XtraGrid.Columns.GridColumn colf_stand_pack;
        private DevExpress.XtraGrid.Columns.GridColumn colf_is_Activate;
        private DevExpress.XtraGrid.Columns.GridColumn colf_system_user_id;
        private DevExpress.XtraGrid.Columns.GridColumn colCreatedBy;
        private DevExpress.XtraGrid.Columns.GridColumn colCreationDate;
        private DevExpress.XtraGrid.Columns.GridColumn colLastUpdatedBy;
        private DevExpress.XtraGrid.Columns.GridColumn colLastUpdateDate;
        private DevExpress.XtraEditors.PanelControl pnlSearch;
        private DevExpress.XtraEditors.LabelControl lblContent;
        private DevExpress.XtraEditors.TextEdit txtContent;
        private DevExpress.XtraEditors.PanelControl pcDetailEditor;
        private DevExpress.XtraEditors.LabelControl lblCustomerCode;
        private DevExpress.XtraEditors.TextEdit txtCustomerCode;
        private DevExpress.XtraEditors.LabelControl lblCustomerName;
        private DevExpress.XtraEditors.TextEdit txtCustomerName;
        private DevExpress.XtraEditors.LabelControl lblZJM;
        private DevExpress.XtraEditors.TextEdit txtZJM;
        private DevExpress.XtraEditors.LabelControl lblContact;
        private DevExpress.XtraEditors.TextEdit txtContact;
        private DevExpress.XtraEditors.LabelControl lblContactPhone;
        private DevExpress.XtraEditors.TextEdit txtContactPhone;
        private DevExpress.XtraEditors.LabelControl lblCustomerAddress;
        private DevExpress.XtraEditors.TextEdit txtCustomerAddress;
        private DevExpress.XtraEditors.LabelControl lblf_stand_pack;
        private DevExpress.XtraEditors.SpinEdit txtf_stand_pack;
        private DevExpress.XtraEditors.LabelControl lblWool;
        private DevExpress.XtraGrid.GridControl gcWool;
        private DevExpress.XtraGrid.Views.Grid.GridView gvWool;
        private DevExpress.XtraGrid.Columns.GridColumn colf_WoolSpec;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repWoolSpec;
        private DevExpress.XtraGrid.Columns.GridColumn colf_stand_wt;
    }
}
