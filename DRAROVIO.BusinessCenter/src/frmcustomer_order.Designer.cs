namespace DRAROVIO.BusinessCenter
{
    partial class frmcustomer_order
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private DevExpress.XtraGrid.GridControl gcSummary;
        private DevExpress.XtraGrid.Views.Grid.GridView gvSummary;
        private DevExpress.XtraEditors.PanelControl pcDetailEditor;
        private DevExpress.XtraGrid.Columns.GridColumn colf_order_date;
        private DevExpress.XtraEditors.LabelControl lblf_order_date;
        private DevExpress.XtraEditors.DateEdit txtf_order_date;
        private DevExpress.XtraGrid.Columns.GridColumn colf_order_code;
        private DevExpress.XtraEditors.LabelControl lblf_order_code;
        private DevExpress.XtraEditors.TextEdit txtf_order_code;
        private DevExpress.XtraGrid.Columns.GridColumn colf_customer_code;
        private DevExpress.XtraEditors.LabelControl lblf_customer_code;
        private DevExpress.XtraEditors.TextEdit txtCustomerName;
        private DevExpress.XtraGrid.Columns.GridColumn colf_is_expedite;
        private DevExpress.XtraGrid.Columns.GridColumn colf_total_qty;
        private DevExpress.XtraEditors.LabelControl lblf_total_qty;
        private DevExpress.XtraEditors.TextEdit txtf_total_qty;
        private DevExpress.XtraGrid.Columns.GridColumn colf_description;
        private DevExpress.XtraEditors.LabelControl lblf_description;
        private DevExpress.XtraEditors.TextEdit txtf_description;
        private DevExpress.XtraGrid.Columns.GridColumn colf_creator_time;
        private DevExpress.XtraGrid.Columns.GridColumn colf_creator_user_id;
        private DevExpress.XtraGrid.Columns.GridColumn colf_last_modify_time;
        private DevExpress.XtraGrid.Columns.GridColumn colf_last_modify_user_id;

        #region Windows 窗体设计器生成的代码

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

        /// <summary>
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmcustomer_order));
            DevExpress.XtraEditors.Controls.EditorButtonImageOptions editorButtonImageOptions2 = new DevExpress.XtraEditors.Controls.EditorButtonImageOptions();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject1 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject2 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject3 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject4 = new DevExpress.Utils.SerializableAppearanceObject();
            this.colf_is_expedite = new DevExpress.XtraGrid.Columns.GridColumn();
            this.rep_is_expedite = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.gcSummary = new DevExpress.XtraGrid.GridControl();
            this.gvSummary = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colf_current_state = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colf_order_date = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colf_order_code = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colf_contract_number = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colf_customer_code = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colf_total_qty = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colf_description = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colf_creator_time = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colf_creator_user_id = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colf_last_modify_time = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colf_last_modify_user_id = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colAppUser = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colAppDate = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colFlagApp = new DevExpress.XtraGrid.Columns.GridColumn();
            this.pcDetailEditor = new DevExpress.XtraEditors.PanelControl();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.txtf_contract_number = new DevExpress.XtraEditors.TextEdit();
            this.lbf_total_wt = new DevExpress.XtraEditors.LabelControl();
            this.txtf_total_wt = new DevExpress.XtraEditors.TextEdit();
            this.txtf_customer_code = new DRAROVIO.Library.UserControls.ucDT_CustomerEditor();
            this.txtCustomerName = new DevExpress.XtraEditors.TextEdit();
            this.pnlInfo = new DevExpress.XtraEditors.PanelControl();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.pictureEdit1 = new DevExpress.XtraEditors.PictureEdit();
            this.lblf_order_date = new DevExpress.XtraEditors.LabelControl();
            this.txtf_order_date = new DevExpress.XtraEditors.DateEdit();
            this.lblf_order_code = new DevExpress.XtraEditors.LabelControl();
            this.txtf_order_code = new DevExpress.XtraEditors.TextEdit();
            this.lblf_customer_code = new DevExpress.XtraEditors.LabelControl();
            this.lblf_total_qty = new DevExpress.XtraEditors.LabelControl();
            this.txtf_total_qty = new DevExpress.XtraEditors.TextEdit();
            this.lblf_description = new DevExpress.XtraEditors.LabelControl();
            this.txtf_description = new DevExpress.XtraEditors.TextEdit();
            this.txtf_is_expedite = new DevExpress.XtraEditors.CheckEdit();
            this.gcDetail = new DevExpress.XtraGrid.GridControl();
            this.gvDetail = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colD_f_WoolSpec = new DevExpress.XtraGrid.Columns.GridColumn();
            this.btnWoolSpec = new DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit();
            this.colD_f_color_code = new DevExpress.XtraGrid.Columns.GridColumn();
            this.btnColorIds = new DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit();
            this.colD_f_color_name = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colD_f_wt = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colD_f_qty = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colD_f_sync_qty = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colD_f_current_state = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colD_f_batch_no = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colD_f_description = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colUnpack = new DevExpress.XtraGrid.Columns.GridColumn();
            this.btnUnpack = new DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit();
            this.pcDetail = new DevExpress.XtraEditors.PanelControl();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.pnlSearch = new DevExpress.XtraEditors.PanelControl();
            this.txt_f_customer_code = new DRAROVIO.Library.UserControls.ucDT_CustomerEditor();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.txt_end_order_date = new DevExpress.XtraEditors.DateEdit();
            this.lbl_f_order_date = new DevExpress.XtraEditors.LabelControl();
            this.txt_start_order_date = new DevExpress.XtraEditors.DateEdit();
            this.lbl_f_order_code = new DevExpress.XtraEditors.LabelControl();
            this.txt_f_order_code = new DevExpress.XtraEditors.TextEdit();
            this.lbl_f_customer_code = new DevExpress.XtraEditors.LabelControl();
            this.picSearch = new System.Windows.Forms.PictureBox();
            this.btnEmpty = new DevExpress.XtraEditors.SimpleButton();
            this.btnQuery = new DevExpress.XtraEditors.SimpleButton();
            this.tpSummary.SuspendLayout();
            this.pnlSummary.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tcBusiness)).BeginInit();
            this.tcBusiness.SuspendLayout();
            this.tpDetail.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gcNavigator)).BeginInit();
            this.gcNavigator.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rep_is_expedite)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gcSummary)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvSummary)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pcDetailEditor)).BeginInit();
            this.pcDetailEditor.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtf_contract_number.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtf_total_wt.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtf_customer_code.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCustomerName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pnlInfo)).BeginInit();
            this.pnlInfo.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureEdit1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtf_order_date.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtf_order_date.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtf_order_code.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtf_total_qty.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtf_description.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtf_is_expedite.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gcDetail)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvDetail)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnWoolSpec)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnColorIds)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnUnpack)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pcDetail)).BeginInit();
            this.pcDetail.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pnlSearch)).BeginInit();
            this.pnlSearch.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txt_f_customer_code.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt_end_order_date.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt_end_order_date.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt_start_order_date.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt_start_order_date.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt_f_order_code.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picSearch)).BeginInit();
            this.SuspendLayout();
            // 
            // tpSummary
            // 
            this.tpSummary.Appearance.PageClient.BackColor = System.Drawing.SystemColors.Control;
            this.tpSummary.Appearance.PageClient.Options.UseBackColor = true;
            this.tpSummary.Controls.Add(this.tableLayoutPanel1);
            this.tpSummary.Size = new System.Drawing.Size(1003, 591);
            // 
            // pnlSummary
            // 
            this.pnlSummary.Location = new System.Drawing.Point(2, 2);
            this.pnlSummary.Size = new System.Drawing.Size(1005, 617);
            // 
            // tcBusiness
            // 
            this.tcBusiness.Size = new System.Drawing.Size(1005, 617);
            // 
            // tpDetail
            // 
            this.tpDetail.Appearance.PageClient.BackColor = System.Drawing.SystemColors.Control;
            this.tpDetail.Appearance.PageClient.Options.UseBackColor = true;
            this.tpDetail.Controls.Add(this.pcDetail);
            this.tpDetail.Controls.Add(this.pcDetailEditor);
            this.tpDetail.Size = new System.Drawing.Size(1003, 591);
            // 
            // gcNavigator
            // 
            this.gcNavigator.Size = new System.Drawing.Size(833, 26);
            this.controlNavigatorSummary.Buttons.Append.Visible = false;
            this.controlNavigatorSummary.Buttons.CancelEdit.Visible = false;
            this.controlNavigatorSummary.Buttons.Edit.Visible = false;
            this.controlNavigatorSummary.Buttons.EndEdit.Visible = false;
            this.controlNavigatorSummary.Buttons.NextPage.Visible = false;
            this.controlNavigatorSummary.Buttons.PrevPage.Visible = false;
            this.controlNavigatorSummary.Buttons.Remove.Visible = false;
            this.controlNavigatorSummary.Location = new System.Drawing.Point(655, 2);
            this.lblAboutInfo.Location = new System.Drawing.Point(458, 2);
            this.DefaultLookAndFeel.LookAndFeel.SkinName = "";
            // 
            // colf_is_expedite
            // 
            this.colf_is_expedite.AppearanceHeader.Options.UseTextOptions = true;
            this.colf_is_expedite.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colf_is_expedite.AppearanceHeader.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.colf_is_expedite.Caption = "加急";
            this.colf_is_expedite.ColumnEdit = this.rep_is_expedite;
            this.colf_is_expedite.FieldName = "f_is_expedite";
            this.colf_is_expedite.Name = "colf_is_expedite";
            this.colf_is_expedite.Visible = true;
            this.colf_is_expedite.VisibleIndex = 1;
            this.colf_is_expedite.Width = 49;
            // 
            // rep_is_expedite
            // 
            this.rep_is_expedite.AutoHeight = false;
            this.rep_is_expedite.Name = "rep_is_expedite";
            // 
            // gcSummary
            // 
            this.gcSummary.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gcSummary.EmbeddedNavigator.Buttons.Append.Visible = false;
            this.gcSummary.EmbeddedNavigator.Buttons.CancelEdit.Visible = false;
            this.gcSummary.EmbeddedNavigator.Buttons.Edit.Visible = false;
            this.gcSummary.EmbeddedNavigator.Buttons.EndEdit.Visible = false;
            this.gcSummary.EmbeddedNavigator.Buttons.NextPage.Visible = false;
            this.gcSummary.EmbeddedNavigator.Buttons.PrevPage.Visible = false;
            this.gcSummary.EmbeddedNavigator.Buttons.Remove.Visible = false;
            this.gcSummary.Location = new System.Drawing.Point(3, 63);
            this.gcSummary.MainView = this.gvSummary;
            this.gcSummary.Name = "gcSummary";
            this.gcSummary.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.rep_is_expedite});
            this.gcSummary.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.gcSummary.Size = new System.Drawing.Size(997, 525);
            this.gcSummary.TabIndex = 10;
            this.gcSummary.UseEmbeddedNavigator = true;
            this.gcSummary.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvSummary});
            // 
            // gvSummary
            // 
            this.gvSummary.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colf_is_expedite,
            this.colf_current_state,
            this.colf_order_date,
            this.colf_order_code,
            this.colf_contract_number,
            this.colf_customer_code,
            this.colf_total_qty,
            this.colf_description,
            this.colf_creator_time,
            this.colf_creator_user_id,
            this.colf_last_modify_time,
            this.colf_last_modify_user_id,
            this.colAppUser,
            this.colAppDate,
            this.colFlagApp});
            this.gvSummary.GridControl = this.gcSummary;
            this.gvSummary.Name = "gvSummary";
            this.gvSummary.OptionsView.ColumnAutoWidth = false;
            this.gvSummary.OptionsView.ShowButtonMode = DevExpress.XtraGrid.Views.Base.ShowButtonModeEnum.ShowAlways;
            this.gvSummary.OptionsView.ShowFooter = true;
            this.gvSummary.OptionsView.ShowGroupPanel = false;
            this.gvSummary.CustomDrawCell += new DevExpress.XtraGrid.Views.Base.RowCellCustomDrawEventHandler(this.gvSummary_CustomDrawCell);
            // 
            // colf_current_state
            // 
            this.colf_current_state.AppearanceHeader.Options.UseTextOptions = true;
            this.colf_current_state.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colf_current_state.AppearanceHeader.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.colf_current_state.Caption = "订单状态";
            this.colf_current_state.FieldName = "f_current_state";
            this.colf_current_state.Name = "colf_current_state";
            this.colf_current_state.Visible = true;
            this.colf_current_state.VisibleIndex = 0;
            this.colf_current_state.Width = 80;
            // 
            // colf_order_date
            // 
            this.colf_order_date.AppearanceHeader.Options.UseTextOptions = true;
            this.colf_order_date.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colf_order_date.AppearanceHeader.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.colf_order_date.Caption = "下单时间";
            this.colf_order_date.FieldName = "f_order_date";
            this.colf_order_date.Name = "colf_order_date";
            this.colf_order_date.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Count, "f_order_date", "条数:{0}")});
            this.colf_order_date.Visible = true;
            this.colf_order_date.VisibleIndex = 3;
            this.colf_order_date.Width = 121;
            // 
            // colf_order_code
            // 
            this.colf_order_code.AppearanceHeader.Options.UseTextOptions = true;
            this.colf_order_code.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colf_order_code.AppearanceHeader.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.colf_order_code.Caption = "下单编号";
            this.colf_order_code.FieldName = "f_order_code";
            this.colf_order_code.Name = "colf_order_code";
            this.colf_order_code.Visible = true;
            this.colf_order_code.VisibleIndex = 2;
            this.colf_order_code.Width = 114;
            // 
            // colf_contract_number
            // 
            this.colf_contract_number.AppearanceHeader.Options.UseTextOptions = true;
            this.colf_contract_number.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colf_contract_number.AppearanceHeader.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.colf_contract_number.Caption = "合同号";
            this.colf_contract_number.FieldName = "f_contract_number";
            this.colf_contract_number.Name = "colf_contract_number";
            this.colf_contract_number.Visible = true;
            this.colf_contract_number.VisibleIndex = 4;
            this.colf_contract_number.Width = 142;
            // 
            // colf_customer_code
            // 
            this.colf_customer_code.AppearanceHeader.Options.UseTextOptions = true;
            this.colf_customer_code.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colf_customer_code.AppearanceHeader.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.colf_customer_code.Caption = "客户信息";
            this.colf_customer_code.FieldName = "CustomerName";
            this.colf_customer_code.Name = "colf_customer_code";
            this.colf_customer_code.Visible = true;
            this.colf_customer_code.VisibleIndex = 5;
            this.colf_customer_code.Width = 201;
            // 
            // colf_total_qty
            // 
            this.colf_total_qty.AppearanceHeader.Options.UseTextOptions = true;
            this.colf_total_qty.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colf_total_qty.AppearanceHeader.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.colf_total_qty.Caption = "下单数量";
            this.colf_total_qty.FieldName = "f_total_qty";
            this.colf_total_qty.Name = "colf_total_qty";
            this.colf_total_qty.Visible = true;
            this.colf_total_qty.VisibleIndex = 6;
            this.colf_total_qty.Width = 103;
            // 
            // colf_description
            // 
            this.colf_description.AppearanceHeader.Options.UseTextOptions = true;
            this.colf_description.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colf_description.AppearanceHeader.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.colf_description.Caption = "备注";
            this.colf_description.FieldName = "f_description";
            this.colf_description.Name = "colf_description";
            this.colf_description.Visible = true;
            this.colf_description.VisibleIndex = 7;
            this.colf_description.Width = 285;
            // 
            // colf_creator_time
            // 
            this.colf_creator_time.AppearanceHeader.Options.UseTextOptions = true;
            this.colf_creator_time.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colf_creator_time.AppearanceHeader.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.colf_creator_time.Caption = "创建时间";
            this.colf_creator_time.FieldName = "f_creator_time";
            this.colf_creator_time.Name = "colf_creator_time";
            this.colf_creator_time.Width = 108;
            // 
            // colf_creator_user_id
            // 
            this.colf_creator_user_id.AppearanceHeader.Options.UseTextOptions = true;
            this.colf_creator_user_id.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colf_creator_user_id.AppearanceHeader.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.colf_creator_user_id.Caption = "创建人";
            this.colf_creator_user_id.FieldName = "f_creator_user_id";
            this.colf_creator_user_id.Name = "colf_creator_user_id";
            this.colf_creator_user_id.Width = 110;
            // 
            // colf_last_modify_time
            // 
            this.colf_last_modify_time.AppearanceHeader.Options.UseTextOptions = true;
            this.colf_last_modify_time.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colf_last_modify_time.AppearanceHeader.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.colf_last_modify_time.Caption = "修改时间";
            this.colf_last_modify_time.FieldName = "f_last_modify_time";
            this.colf_last_modify_time.Name = "colf_last_modify_time";
            this.colf_last_modify_time.Width = 128;
            // 
            // colf_last_modify_user_id
            // 
            this.colf_last_modify_user_id.AppearanceHeader.Options.UseTextOptions = true;
            this.colf_last_modify_user_id.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colf_last_modify_user_id.AppearanceHeader.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.colf_last_modify_user_id.Caption = "修改人";
            this.colf_last_modify_user_id.FieldName = "f_last_modify_user_id";
            this.colf_last_modify_user_id.Name = "colf_last_modify_user_id";
            this.colf_last_modify_user_id.Width = 107;
            // 
            // colAppUser
            // 
            this.colAppUser.AppearanceHeader.Options.UseTextOptions = true;
            this.colAppUser.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colAppUser.AppearanceHeader.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.colAppUser.Caption = "确认人";
            this.colAppUser.FieldName = "AppUser";
            this.colAppUser.Name = "colAppUser";
            // 
            // colAppDate
            // 
            this.colAppDate.AppearanceHeader.Options.UseTextOptions = true;
            this.colAppDate.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colAppDate.AppearanceHeader.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.colAppDate.Caption = "确认时间";
            this.colAppDate.FieldName = "AppDate";
            this.colAppDate.Name = "colAppDate";
            // 
            // colFlagApp
            // 
            this.colFlagApp.AppearanceHeader.Options.UseTextOptions = true;
            this.colFlagApp.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colFlagApp.AppearanceHeader.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.colFlagApp.Caption = "FlagApp";
            this.colFlagApp.FieldName = "FlagApp";
            this.colFlagApp.Name = "colFlagApp";
            // 
            // pcDetailEditor
            // 
            this.pcDetailEditor.Controls.Add(this.labelControl2);
            this.pcDetailEditor.Controls.Add(this.txtf_contract_number);
            this.pcDetailEditor.Controls.Add(this.lbf_total_wt);
            this.pcDetailEditor.Controls.Add(this.txtf_total_wt);
            this.pcDetailEditor.Controls.Add(this.txtf_customer_code);
            this.pcDetailEditor.Controls.Add(this.pnlInfo);
            this.pcDetailEditor.Controls.Add(this.lblf_order_date);
            this.pcDetailEditor.Controls.Add(this.txtf_order_date);
            this.pcDetailEditor.Controls.Add(this.lblf_order_code);
            this.pcDetailEditor.Controls.Add(this.txtf_order_code);
            this.pcDetailEditor.Controls.Add(this.lblf_customer_code);
            this.pcDetailEditor.Controls.Add(this.txtCustomerName);
            this.pcDetailEditor.Controls.Add(this.lblf_total_qty);
            this.pcDetailEditor.Controls.Add(this.txtf_total_qty);
            this.pcDetailEditor.Controls.Add(this.lblf_description);
            this.pcDetailEditor.Controls.Add(this.txtf_description);
            this.pcDetailEditor.Controls.Add(this.txtf_is_expedite);
            this.pcDetailEditor.Dock = System.Windows.Forms.DockStyle.Top;
            this.pcDetailEditor.Location = new System.Drawing.Point(0, 0);
            this.pcDetailEditor.Name = "pcDetailEditor";
            this.pcDetailEditor.Size = new System.Drawing.Size(1003, 165);
            this.pcDetailEditor.TabIndex = 1;
            // 
            // labelControl2
            // 
            this.labelControl2.Location = new System.Drawing.Point(232, 113);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(48, 14);
            this.labelControl2.TabIndex = 17;
            this.labelControl2.Text = "合同号：";
            // 
            // txtf_contract_number
            // 
            this.txtf_contract_number.Location = new System.Drawing.Point(286, 110);
            this.txtf_contract_number.Name = "txtf_contract_number";
            this.txtf_contract_number.Size = new System.Drawing.Size(120, 20);
            this.txtf_contract_number.TabIndex = 18;
            // 
            // lbf_total_wt
            // 
            this.lbf_total_wt.Location = new System.Drawing.Point(14, 113);
            this.lbf_total_wt.Name = "lbf_total_wt";
            this.lbf_total_wt.Size = new System.Drawing.Size(60, 14);
            this.lbf_total_wt.TabIndex = 15;
            this.lbf_total_wt.Text = "下单重量：";
            // 
            // txtf_total_wt
            // 
            this.txtf_total_wt.Location = new System.Drawing.Point(80, 110);
            this.txtf_total_wt.Name = "txtf_total_wt";
            this.txtf_total_wt.Size = new System.Drawing.Size(120, 20);
            this.txtf_total_wt.TabIndex = 16;
            // 
            // txtf_customer_code
            // 
            this.txtf_customer_code.CustomerNameControl = this.txtCustomerName;
            this.txtf_customer_code.CustomerNameField = "CustomerName";
            this.txtf_customer_code.Location = new System.Drawing.Point(80, 84);
            this.txtf_customer_code.Name = "txtf_customer_code";
            this.txtf_customer_code.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.txtf_customer_code.Size = new System.Drawing.Size(120, 20);
            this.txtf_customer_code.TabIndex = 14;
            // 
            // txtCustomerName
            // 
            this.txtCustomerName.Location = new System.Drawing.Point(199, 84);
            this.txtCustomerName.Name = "txtCustomerName";
            this.txtCustomerName.Size = new System.Drawing.Size(207, 20);
            this.txtCustomerName.TabIndex = 0;
            // 
            // pnlInfo
            // 
            this.pnlInfo.Appearance.BackColor = System.Drawing.Color.White;
            this.pnlInfo.Appearance.Options.UseBackColor = true;
            this.pnlInfo.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.pnlInfo.Controls.Add(this.labelControl3);
            this.pnlInfo.Controls.Add(this.pictureEdit1);
            this.pnlInfo.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlInfo.Location = new System.Drawing.Point(2, 2);
            this.pnlInfo.Name = "pnlInfo";
            this.pnlInfo.Size = new System.Drawing.Size(999, 50);
            this.pnlInfo.TabIndex = 13;
            // 
            // labelControl3
            // 
            this.labelControl3.Location = new System.Drawing.Point(56, 24);
            this.labelControl3.Name = "labelControl3";
            this.labelControl3.Size = new System.Drawing.Size(96, 14);
            this.labelControl3.TabIndex = 8;
            this.labelControl3.Text = "客户订单数据详情";
            // 
            // pictureEdit1
            // 
            this.pictureEdit1.EditValue = ((object)(resources.GetObject("pictureEdit1.EditValue")));
            this.pictureEdit1.Location = new System.Drawing.Point(9, 9);
            this.pictureEdit1.Name = "pictureEdit1";
            this.pictureEdit1.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.pictureEdit1.Properties.Appearance.Options.UseBackColor = true;
            this.pictureEdit1.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.pictureEdit1.Properties.ShowCameraMenuItem = DevExpress.XtraEditors.Controls.CameraMenuItemVisibility.Auto;
            this.pictureEdit1.Size = new System.Drawing.Size(32, 32);
            this.pictureEdit1.TabIndex = 0;
            // 
            // lblf_order_date
            // 
            this.lblf_order_date.Location = new System.Drawing.Point(220, 61);
            this.lblf_order_date.Name = "lblf_order_date";
            this.lblf_order_date.Size = new System.Drawing.Size(60, 14);
            this.lblf_order_date.TabIndex = 0;
            this.lblf_order_date.Text = "下单时间：";
            // 
            // txtf_order_date
            // 
            this.txtf_order_date.EditValue = null;
            this.txtf_order_date.Location = new System.Drawing.Point(286, 58);
            this.txtf_order_date.Name = "txtf_order_date";
            this.txtf_order_date.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.txtf_order_date.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.txtf_order_date.Size = new System.Drawing.Size(120, 20);
            this.txtf_order_date.TabIndex = 1;
            // 
            // lblf_order_code
            // 
            this.lblf_order_code.Location = new System.Drawing.Point(14, 61);
            this.lblf_order_code.Name = "lblf_order_code";
            this.lblf_order_code.Size = new System.Drawing.Size(60, 14);
            this.lblf_order_code.TabIndex = 0;
            this.lblf_order_code.Text = "下单编号：";
            // 
            // txtf_order_code
            // 
            this.txtf_order_code.Location = new System.Drawing.Point(80, 58);
            this.txtf_order_code.Name = "txtf_order_code";
            this.txtf_order_code.Size = new System.Drawing.Size(120, 20);
            this.txtf_order_code.TabIndex = 0;
            // 
            // lblf_customer_code
            // 
            this.lblf_customer_code.Location = new System.Drawing.Point(14, 87);
            this.lblf_customer_code.Name = "lblf_customer_code";
            this.lblf_customer_code.Size = new System.Drawing.Size(60, 14);
            this.lblf_customer_code.TabIndex = 0;
            this.lblf_customer_code.Text = "客户信息：";
            // 
            // lblf_total_qty
            // 
            this.lblf_total_qty.Location = new System.Drawing.Point(426, 87);
            this.lblf_total_qty.Name = "lblf_total_qty";
            this.lblf_total_qty.Size = new System.Drawing.Size(60, 14);
            this.lblf_total_qty.TabIndex = 0;
            this.lblf_total_qty.Text = "下单数量：";
            // 
            // txtf_total_qty
            // 
            this.txtf_total_qty.Location = new System.Drawing.Point(492, 84);
            this.txtf_total_qty.Name = "txtf_total_qty";
            this.txtf_total_qty.Size = new System.Drawing.Size(120, 20);
            this.txtf_total_qty.TabIndex = 0;
            // 
            // lblf_description
            // 
            this.lblf_description.Location = new System.Drawing.Point(38, 139);
            this.lblf_description.Name = "lblf_description";
            this.lblf_description.Size = new System.Drawing.Size(36, 14);
            this.lblf_description.TabIndex = 0;
            this.lblf_description.Text = "备注：";
            // 
            // txtf_description
            // 
            this.txtf_description.Location = new System.Drawing.Point(80, 136);
            this.txtf_description.Name = "txtf_description";
            this.txtf_description.Size = new System.Drawing.Size(532, 20);
            this.txtf_description.TabIndex = 0;
            // 
            // txtf_is_expedite
            // 
            this.txtf_is_expedite.EditValue = null;
            this.txtf_is_expedite.Location = new System.Drawing.Point(492, 58);
            this.txtf_is_expedite.Name = "txtf_is_expedite";
            this.txtf_is_expedite.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Default;
            this.txtf_is_expedite.Properties.Caption = "加急订单";
            this.txtf_is_expedite.Size = new System.Drawing.Size(120, 20);
            this.txtf_is_expedite.TabIndex = 0;
            // 
            // gcDetail
            // 
            this.gcDetail.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gcDetail.EmbeddedNavigator.Buttons.Append.Visible = false;
            this.gcDetail.EmbeddedNavigator.Buttons.CancelEdit.Visible = false;
            this.gcDetail.EmbeddedNavigator.Buttons.Edit.Visible = false;
            this.gcDetail.EmbeddedNavigator.Buttons.EndEdit.Visible = false;
            this.gcDetail.EmbeddedNavigator.Buttons.NextPage.Visible = false;
            this.gcDetail.EmbeddedNavigator.Buttons.PrevPage.Visible = false;
            this.gcDetail.EmbeddedNavigator.Buttons.Remove.Visible = false;
            this.gcDetail.Location = new System.Drawing.Point(2, 2);
            this.gcDetail.MainView = this.gvDetail;
            this.gcDetail.Name = "gcDetail";
            this.gcDetail.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.btnUnpack,
            this.btnWoolSpec,
            this.btnColorIds});
            this.gcDetail.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.gcDetail.Size = new System.Drawing.Size(999, 422);
            this.gcDetail.TabIndex = 10;
            this.gcDetail.UseEmbeddedNavigator = true;
            this.gcDetail.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvDetail});
            // 
            // gvDetail
            // 
            this.gvDetail.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colD_f_WoolSpec,
            this.colD_f_color_code,
            this.colD_f_color_name,
            this.colD_f_wt,
            this.colD_f_qty,
            this.colD_f_sync_qty,
            this.colD_f_current_state,
            this.colD_f_batch_no,
            this.colD_f_description,
            this.colUnpack});
            this.gvDetail.GridControl = this.gcDetail;
            this.gvDetail.Name = "gvDetail";
            this.gvDetail.OptionsNavigation.EnterMoveNextColumn = true;
            this.gvDetail.OptionsView.ColumnAutoWidth = false;
            this.gvDetail.OptionsView.ShowButtonMode = DevExpress.XtraGrid.Views.Base.ShowButtonModeEnum.ShowAlways;
            this.gvDetail.OptionsView.ShowFooter = true;
            this.gvDetail.OptionsView.ShowGroupPanel = false;
            this.gvDetail.KeyDown += new System.Windows.Forms.KeyEventHandler(this.gvDetail_KeyDown);
            // 
            // colD_f_WoolSpec
            // 
            this.colD_f_WoolSpec.AppearanceHeader.Options.UseTextOptions = true;
            this.colD_f_WoolSpec.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colD_f_WoolSpec.AppearanceHeader.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.colD_f_WoolSpec.Caption = "规格/型号";
            this.colD_f_WoolSpec.ColumnEdit = this.btnWoolSpec;
            this.colD_f_WoolSpec.FieldName = "f_WoolSpec";
            this.colD_f_WoolSpec.Name = "colD_f_WoolSpec";
            this.colD_f_WoolSpec.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Count, "f_product_id", "条数:{0}")});
            this.colD_f_WoolSpec.Visible = true;
            this.colD_f_WoolSpec.VisibleIndex = 0;
            this.colD_f_WoolSpec.Width = 112;
            // 
            // btnWoolSpec
            // 
            this.btnWoolSpec.AutoHeight = false;
            this.btnWoolSpec.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.btnWoolSpec.Name = "btnWoolSpec";
            // 
            // colD_f_color_code
            // 
            this.colD_f_color_code.AppearanceHeader.Options.UseTextOptions = true;
            this.colD_f_color_code.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colD_f_color_code.AppearanceHeader.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.colD_f_color_code.Caption = "色号";
            this.colD_f_color_code.ColumnEdit = this.btnColorIds;
            this.colD_f_color_code.FieldName = "f_color_code";
            this.colD_f_color_code.Name = "colD_f_color_code";
            this.colD_f_color_code.Visible = true;
            this.colD_f_color_code.VisibleIndex = 1;
            this.colD_f_color_code.Width = 109;
            // 
            // btnColorIds
            // 
            this.btnColorIds.AutoHeight = false;
            this.btnColorIds.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.btnColorIds.Name = "btnColorIds";
            // 
            // colD_f_color_name
            // 
            this.colD_f_color_name.AppearanceHeader.Options.UseTextOptions = true;
            this.colD_f_color_name.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colD_f_color_name.AppearanceHeader.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.colD_f_color_name.Caption = "色别";
            this.colD_f_color_name.FieldName = "f_color_name";
            this.colD_f_color_name.Name = "colD_f_color_name";
            this.colD_f_color_name.Visible = true;
            this.colD_f_color_name.VisibleIndex = 2;
            this.colD_f_color_name.Width = 108;
            // 
            // colD_f_wt
            // 
            this.colD_f_wt.AppearanceHeader.Options.UseTextOptions = true;
            this.colD_f_wt.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colD_f_wt.AppearanceHeader.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.colD_f_wt.Caption = "下单重量";
            this.colD_f_wt.FieldName = "f_wt";
            this.colD_f_wt.Name = "colD_f_wt";
            this.colD_f_wt.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "f_wt", "{0:0.##}")});
            this.colD_f_wt.Visible = true;
            this.colD_f_wt.VisibleIndex = 3;
            this.colD_f_wt.Width = 115;
            // 
            // colD_f_qty
            // 
            this.colD_f_qty.AppearanceHeader.Options.UseTextOptions = true;
            this.colD_f_qty.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colD_f_qty.AppearanceHeader.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.colD_f_qty.Caption = "下单个数";
            this.colD_f_qty.FieldName = "f_qty";
            this.colD_f_qty.Name = "colD_f_qty";
            this.colD_f_qty.OptionsColumn.AllowEdit = false;
            this.colD_f_qty.OptionsColumn.ReadOnly = true;
            this.colD_f_qty.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "f_qty", "{0:0.##}")});
            this.colD_f_qty.Visible = true;
            this.colD_f_qty.VisibleIndex = 4;
            this.colD_f_qty.Width = 106;
            // 
            // colD_f_sync_qty
            // 
            this.colD_f_sync_qty.AppearanceHeader.Options.UseTextOptions = true;
            this.colD_f_sync_qty.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colD_f_sync_qty.AppearanceHeader.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.colD_f_sync_qty.Caption = "生产数量";
            this.colD_f_sync_qty.FieldName = "f_sync_qty";
            this.colD_f_sync_qty.Name = "colD_f_sync_qty";
            this.colD_f_sync_qty.OptionsColumn.AllowEdit = false;
            this.colD_f_sync_qty.OptionsColumn.ReadOnly = true;
            this.colD_f_sync_qty.Visible = true;
            this.colD_f_sync_qty.VisibleIndex = 5;
            this.colD_f_sync_qty.Width = 100;
            // 
            // colD_f_current_state
            // 
            this.colD_f_current_state.AppearanceHeader.Options.UseTextOptions = true;
            this.colD_f_current_state.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colD_f_current_state.AppearanceHeader.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.colD_f_current_state.Caption = "生产状态";
            this.colD_f_current_state.FieldName = "f_current_state";
            this.colD_f_current_state.Name = "colD_f_current_state";
            this.colD_f_current_state.OptionsColumn.AllowEdit = false;
            this.colD_f_current_state.OptionsColumn.ReadOnly = true;
            this.colD_f_current_state.Visible = true;
            this.colD_f_current_state.VisibleIndex = 6;
            this.colD_f_current_state.Width = 100;
            // 
            // colD_f_batch_no
            // 
            this.colD_f_batch_no.AppearanceHeader.Options.UseTextOptions = true;
            this.colD_f_batch_no.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colD_f_batch_no.AppearanceHeader.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.colD_f_batch_no.Caption = "批号";
            this.colD_f_batch_no.FieldName = "f_batch_no";
            this.colD_f_batch_no.Name = "colD_f_batch_no";
            this.colD_f_batch_no.OptionsColumn.AllowEdit = false;
            this.colD_f_batch_no.OptionsColumn.ReadOnly = true;
            this.colD_f_batch_no.Visible = true;
            this.colD_f_batch_no.VisibleIndex = 7;
            this.colD_f_batch_no.Width = 96;
            // 
            // colD_f_description
            // 
            this.colD_f_description.AppearanceHeader.Options.UseTextOptions = true;
            this.colD_f_description.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colD_f_description.AppearanceHeader.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.colD_f_description.Caption = "备注";
            this.colD_f_description.FieldName = "f_description";
            this.colD_f_description.Name = "colD_f_description";
            this.colD_f_description.Visible = true;
            this.colD_f_description.VisibleIndex = 8;
            this.colD_f_description.Width = 194;
            // 
            // colUnpack
            // 
            this.colUnpack.ColumnEdit = this.btnUnpack;
            this.colUnpack.Name = "colUnpack";
            this.colUnpack.Visible = true;
            this.colUnpack.VisibleIndex = 9;
            // 
            // btnUnpack
            // 
            this.btnUnpack.AutoHeight = false;
            this.btnUnpack.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Glyph, "分缸", -1, true, true, false, editorButtonImageOptions2, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject1, serializableAppearanceObject2, serializableAppearanceObject3, serializableAppearanceObject4, "", null, null, DevExpress.Utils.ToolTipAnchor.Default)});
            this.btnUnpack.Name = "btnUnpack";
            this.btnUnpack.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            // 
            // pcDetail
            // 
            this.pcDetail.Controls.Add(this.gcDetail);
            this.pcDetail.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pcDetail.Location = new System.Drawing.Point(0, 165);
            this.pcDetail.Name = "pcDetail";
            this.pcDetail.Size = new System.Drawing.Size(1003, 426);
            this.pcDetail.TabIndex = 0;
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.pnlSearch, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.gcSummary, 0, 1);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 2;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 60F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.Size = new System.Drawing.Size(1003, 591);
            this.tableLayoutPanel1.TabIndex = 11;
            // 
            // pnlSearch
            // 
            this.pnlSearch.Controls.Add(this.txt_f_customer_code);
            this.pnlSearch.Controls.Add(this.labelControl1);
            this.pnlSearch.Controls.Add(this.txt_end_order_date);
            this.pnlSearch.Controls.Add(this.lbl_f_order_date);
            this.pnlSearch.Controls.Add(this.txt_start_order_date);
            this.pnlSearch.Controls.Add(this.lbl_f_order_code);
            this.pnlSearch.Controls.Add(this.txt_f_order_code);
            this.pnlSearch.Controls.Add(this.lbl_f_customer_code);
            this.pnlSearch.Controls.Add(this.picSearch);
            this.pnlSearch.Controls.Add(this.btnEmpty);
            this.pnlSearch.Controls.Add(this.btnQuery);
            this.pnlSearch.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlSearch.Location = new System.Drawing.Point(3, 3);
            this.pnlSearch.Name = "pnlSearch";
            this.pnlSearch.Size = new System.Drawing.Size(997, 54);
            this.pnlSearch.TabIndex = 11;
            // 
            // txt_f_customer_code
            // 
            this.txt_f_customer_code.CustomerNameControl = null;
            this.txt_f_customer_code.CustomerNameField = "CustomerName";
            this.txt_f_customer_code.Location = new System.Drawing.Point(356, 29);
            this.txt_f_customer_code.Name = "txt_f_customer_code";
            this.txt_f_customer_code.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.txt_f_customer_code.Size = new System.Drawing.Size(120, 20);
            this.txt_f_customer_code.TabIndex = 25;
            // 
            // labelControl1
            // 
            this.labelControl1.Location = new System.Drawing.Point(68, 32);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(60, 14);
            this.labelControl1.TabIndex = 23;
            this.labelControl1.Text = "截止日期：";
            // 
            // txt_end_order_date
            // 
            this.txt_end_order_date.EditValue = null;
            this.txt_end_order_date.Location = new System.Drawing.Point(134, 29);
            this.txt_end_order_date.Name = "txt_end_order_date";
            this.txt_end_order_date.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.txt_end_order_date.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.txt_end_order_date.Size = new System.Drawing.Size(120, 20);
            this.txt_end_order_date.TabIndex = 24;
            // 
            // lbl_f_order_date
            // 
            this.lbl_f_order_date.Location = new System.Drawing.Point(68, 8);
            this.lbl_f_order_date.Name = "lbl_f_order_date";
            this.lbl_f_order_date.Size = new System.Drawing.Size(60, 14);
            this.lbl_f_order_date.TabIndex = 0;
            this.lbl_f_order_date.Text = "开始日期：";
            // 
            // txt_start_order_date
            // 
            this.txt_start_order_date.EditValue = null;
            this.txt_start_order_date.Location = new System.Drawing.Point(134, 5);
            this.txt_start_order_date.Name = "txt_start_order_date";
            this.txt_start_order_date.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.txt_start_order_date.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.txt_start_order_date.Size = new System.Drawing.Size(120, 20);
            this.txt_start_order_date.TabIndex = 1;
            // 
            // lbl_f_order_code
            // 
            this.lbl_f_order_code.Location = new System.Drawing.Point(290, 8);
            this.lbl_f_order_code.Name = "lbl_f_order_code";
            this.lbl_f_order_code.Size = new System.Drawing.Size(60, 14);
            this.lbl_f_order_code.TabIndex = 0;
            this.lbl_f_order_code.Text = "下单编号：";
            // 
            // txt_f_order_code
            // 
            this.txt_f_order_code.Location = new System.Drawing.Point(356, 5);
            this.txt_f_order_code.Name = "txt_f_order_code";
            this.txt_f_order_code.Size = new System.Drawing.Size(120, 20);
            this.txt_f_order_code.TabIndex = 0;
            // 
            // lbl_f_customer_code
            // 
            this.lbl_f_customer_code.Location = new System.Drawing.Point(290, 32);
            this.lbl_f_customer_code.Name = "lbl_f_customer_code";
            this.lbl_f_customer_code.Size = new System.Drawing.Size(60, 14);
            this.lbl_f_customer_code.TabIndex = 0;
            this.lbl_f_customer_code.Text = "客户信息：";
            // 
            // picSearch
            // 
            this.picSearch.Image = global::DRAROVIO.BusinessCenter.Properties.Resources.Search_48px_1187237_easyicon_net;
            this.picSearch.Location = new System.Drawing.Point(5, 2);
            this.picSearch.Name = "picSearch";
            this.picSearch.Size = new System.Drawing.Size(48, 48);
            this.picSearch.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.picSearch.TabIndex = 22;
            this.picSearch.TabStop = false;
            // 
            // btnEmpty
            // 
            this.btnEmpty.Location = new System.Drawing.Point(606, 5);
            this.btnEmpty.Name = "btnEmpty";
            this.btnEmpty.Size = new System.Drawing.Size(88, 41);
            this.btnEmpty.TabIndex = 21;
            this.btnEmpty.Text = "清空(&E)";
            this.btnEmpty.Click += new System.EventHandler(this.btnEmpty_Click);
            // 
            // btnQuery
            // 
            this.btnQuery.Location = new System.Drawing.Point(515, 5);
            this.btnQuery.Name = "btnQuery";
            this.btnQuery.Size = new System.Drawing.Size(85, 42);
            this.btnQuery.TabIndex = 20;
            this.btnQuery.Text = "查询(&S)";
            this.btnQuery.Click += new System.EventHandler(this.btnQuery_Click);
            // 
            // frmcustomer_order
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.ClientSize = new System.Drawing.Size(1009, 621);
            this.Name = "frmcustomer_order";
            this.Text = "客户下单数据";
            this.Load += new System.EventHandler(this.frmcustomer_order_Load);
            this.tpSummary.ResumeLayout(false);
            this.pnlSummary.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.tcBusiness)).EndInit();
            this.tcBusiness.ResumeLayout(false);
            this.tpDetail.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gcNavigator)).EndInit();
            this.gcNavigator.ResumeLayout(false);
            this.gcNavigator.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rep_is_expedite)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gcSummary)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvSummary)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pcDetailEditor)).EndInit();
            this.pcDetailEditor.ResumeLayout(false);
            this.pcDetailEditor.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtf_contract_number.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtf_total_wt.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtf_customer_code.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCustomerName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pnlInfo)).EndInit();
            this.pnlInfo.ResumeLayout(false);
            this.pnlInfo.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureEdit1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtf_order_date.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtf_order_date.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtf_order_code.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtf_total_qty.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtf_description.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtf_is_expedite.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gcDetail)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvDetail)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnWoolSpec)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnColorIds)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnUnpack)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pcDetail)).EndInit();
            this.pcDetail.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pnlSearch)).EndInit();
            this.pnlSearch.ResumeLayout(false);
            this.pnlSearch.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txt_f_customer_code.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt_end_order_date.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt_end_order_date.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt_start_order_date.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt_start_order_date.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt_f_order_code.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picSearch)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        
        #endregion

        private DevExpress.XtraGrid.GridControl gcDetail;
        private DevExpress.XtraGrid.Views.Grid.GridView gvDetail;
        private DevExpress.XtraEditors.PanelControl pcDetail;
        private DevExpress.XtraGrid.Columns.GridColumn colD_f_WoolSpec;
        private DevExpress.XtraGrid.Columns.GridColumn colD_f_color_code;
        private DevExpress.XtraGrid.Columns.GridColumn colD_f_color_name;
        private DevExpress.XtraGrid.Columns.GridColumn colD_f_qty;
        private DevExpress.XtraGrid.Columns.GridColumn colD_f_wt;
        private DevExpress.XtraGrid.Columns.GridColumn colD_f_sync_qty;
        private DevExpress.XtraGrid.Columns.GridColumn colD_f_current_state;
        private DevExpress.XtraGrid.Columns.GridColumn colD_f_description;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private DevExpress.XtraEditors.PanelControl pnlSearch;
        private DevExpress.XtraEditors.LabelControl lbl_f_order_date;
        private DevExpress.XtraEditors.DateEdit txt_start_order_date;
        private DevExpress.XtraEditors.LabelControl lbl_f_order_code;
        private DevExpress.XtraEditors.TextEdit txt_f_order_code;
        private DevExpress.XtraEditors.LabelControl lbl_f_customer_code;
        private DevExpress.XtraEditors.SimpleButton btnEmpty;
        private DevExpress.XtraEditors.SimpleButton btnQuery;
        private System.Windows.Forms.PictureBox picSearch;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.DateEdit txt_end_order_date;
        private DRAROVIO.Library.UserControls.ucDT_CustomerEditor txt_f_customer_code;
        private DevExpress.XtraGrid.Columns.GridColumn colf_current_state;
        private DevExpress.XtraEditors.PanelControl pnlInfo;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private DevExpress.XtraEditors.PictureEdit pictureEdit1;
        private DRAROVIO.Library.UserControls.ucDT_CustomerEditor txtf_customer_code;
        private DevExpress.XtraEditors.LabelControl lbf_total_wt;
        private DevExpress.XtraEditors.TextEdit txtf_total_wt;
        private DevExpress.XtraGrid.Columns.GridColumn colAppUser;
        private DevExpress.XtraGrid.Columns.GridColumn colAppDate;
        private DevExpress.XtraGrid.Columns.GridColumn colFlagApp;
        private DevExpress.XtraGrid.Columns.GridColumn colD_f_batch_no;
        private DevExpress.XtraGrid.Columns.GridColumn colUnpack;
        private DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit btnUnpack;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit rep_is_expedite;
        private DevExpress.XtraEditors.CheckEdit txtf_is_expedite;
        private DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit btnWoolSpec;
        private DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit btnColorIds;
        private DevExpress.XtraGrid.Columns.GridColumn colf_contract_number;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.TextEdit txtf_contract_number;
    }
}
