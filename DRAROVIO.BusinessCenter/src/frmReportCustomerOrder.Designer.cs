namespace DRAROVIO.BusinessCenter
{
    partial class frmReportCustomerOrder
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmReportCustomerOrder));
            DevExpress.XtraGrid.GridFormatRule gridFormatRule1 = new DevExpress.XtraGrid.GridFormatRule();
            DevExpress.XtraEditors.FormatConditionRuleValue formatConditionRuleValue1 = new DevExpress.XtraEditors.FormatConditionRuleValue();
            this.colf_is_expedite = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colf_current_state = new DevExpress.XtraGrid.Columns.GridColumn();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.pnlSearch = new DevExpress.XtraEditors.PanelControl();
            this.chkAll = new DevExpress.XtraEditors.CheckEdit();
            this.btnPrint = new DevExpress.XtraEditors.SimpleButton();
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
            this.gcSummary = new DevExpress.XtraGrid.GridControl();
            this.gvSummary = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colFlagCheck = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repM_FlagCheck = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.colf_order_date = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colf_order_code = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colf_contract_number = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colf_customer_code = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colSpecName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colf_color_code = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colf_color_name = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colStandWT = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colf_wt = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colf_total_qty = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colf_description = new DevExpress.XtraGrid.Columns.GridColumn();
            this.col = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colf_creator_time = new DevExpress.XtraGrid.Columns.GridColumn();
            this.tableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pnlSearch)).BeginInit();
            this.pnlSearch.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chkAll.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt_f_customer_code.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt_end_order_date.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt_end_order_date.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt_start_order_date.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt_start_order_date.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt_f_order_code.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picSearch)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gcSummary)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvSummary)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repM_FlagCheck)).BeginInit();
            this.SuspendLayout();
            // 
            // DefaultLookAndFeel
            // 
            this.DefaultLookAndFeel.LookAndFeel.SkinName = "";
            // 
            // colf_is_expedite
            // 
            this.colf_is_expedite.AppearanceHeader.Options.UseTextOptions = true;
            this.colf_is_expedite.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colf_is_expedite.AppearanceHeader.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.colf_is_expedite.Caption = "是否加急";
            this.colf_is_expedite.FieldName = "f_is_expedite";
            this.colf_is_expedite.Name = "colf_is_expedite";
            this.colf_is_expedite.OptionsColumn.AllowEdit = false;
            this.colf_is_expedite.OptionsColumn.ReadOnly = true;
            this.colf_is_expedite.Visible = true;
            this.colf_is_expedite.VisibleIndex = 1;
            this.colf_is_expedite.Width = 86;
            // 
            // colf_current_state
            // 
            this.colf_current_state.AppearanceHeader.Options.UseTextOptions = true;
            this.colf_current_state.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colf_current_state.AppearanceHeader.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.colf_current_state.Caption = "生产状态";
            this.colf_current_state.FieldName = "f_current_state";
            this.colf_current_state.Name = "colf_current_state";
            this.colf_current_state.OptionsColumn.AllowEdit = false;
            this.colf_current_state.OptionsColumn.ReadOnly = true;
            this.colf_current_state.Visible = true;
            this.colf_current_state.VisibleIndex = 2;
            this.colf_current_state.Width = 80;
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
            this.tableLayoutPanel1.Size = new System.Drawing.Size(1230, 603);
            this.tableLayoutPanel1.TabIndex = 12;
            // 
            // pnlSearch
            // 
            this.pnlSearch.Controls.Add(this.chkAll);
            this.pnlSearch.Controls.Add(this.btnPrint);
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
            this.pnlSearch.Size = new System.Drawing.Size(1224, 54);
            this.pnlSearch.TabIndex = 11;
            // 
            // chkAll
            // 
            this.chkAll.Location = new System.Drawing.Point(794, 23);
            this.chkAll.Name = "chkAll";
            this.chkAll.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkAll.Properties.Appearance.Options.UseFont = true;
            this.chkAll.Properties.Caption = "全选打印";
            this.chkAll.Size = new System.Drawing.Size(102, 23);
            this.chkAll.TabIndex = 27;
            this.chkAll.CheckedChanged += new System.EventHandler(this.chkAll_CheckedChanged);
            // 
            // btnPrint
            // 
            this.btnPrint.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("btnPrint.ImageOptions.SvgImage")));
            this.btnPrint.Location = new System.Drawing.Point(700, 6);
            this.btnPrint.Name = "btnPrint";
            this.btnPrint.Size = new System.Drawing.Size(88, 41);
            this.btnPrint.TabIndex = 26;
            this.btnPrint.Text = "打印(&P)";
            this.btnPrint.Click += new System.EventHandler(this.btnPrint_Click);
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
            this.btnEmpty.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("btnEmpty.ImageOptions.SvgImage")));
            this.btnEmpty.Location = new System.Drawing.Point(606, 6);
            this.btnEmpty.Name = "btnEmpty";
            this.btnEmpty.Size = new System.Drawing.Size(88, 41);
            this.btnEmpty.TabIndex = 21;
            this.btnEmpty.Text = "清空(&E)";
            this.btnEmpty.Click += new System.EventHandler(this.btnEmpty_Click);
            // 
            // btnQuery
            // 
            this.btnQuery.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("btnQuery.ImageOptions.SvgImage")));
            this.btnQuery.Location = new System.Drawing.Point(515, 6);
            this.btnQuery.Name = "btnQuery";
            this.btnQuery.Size = new System.Drawing.Size(85, 42);
            this.btnQuery.TabIndex = 20;
            this.btnQuery.Text = "查询(&S)";
            this.btnQuery.Click += new System.EventHandler(this.btnQuery_Click);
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
            this.repM_FlagCheck});
            this.gcSummary.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.gcSummary.Size = new System.Drawing.Size(1224, 537);
            this.gcSummary.TabIndex = 10;
            this.gcSummary.UseEmbeddedNavigator = true;
            this.gcSummary.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvSummary});
            // 
            // gvSummary
            // 
            this.gvSummary.ColumnPanelRowHeight = 25;
            this.gvSummary.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colFlagCheck,
            this.colf_current_state,
            this.colf_order_date,
            this.colf_order_code,
            this.colf_contract_number,
            this.colf_customer_code,
            this.colf_is_expedite,
            this.colSpecName,
            this.colf_color_code,
            this.colf_color_name,
            this.colStandWT,
            this.colf_wt,
            this.colf_total_qty,
            this.colf_description,
            this.col,
            this.colf_creator_time});
            gridFormatRule1.Column = this.colf_is_expedite;
            gridFormatRule1.Name = "f_is_expedite";
            formatConditionRuleValue1.Appearance.BackColor = System.Drawing.Color.Red;
            formatConditionRuleValue1.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            formatConditionRuleValue1.Appearance.Options.UseBackColor = true;
            formatConditionRuleValue1.Appearance.Options.UseForeColor = true;
            formatConditionRuleValue1.Condition = DevExpress.XtraEditors.FormatCondition.Equal;
            formatConditionRuleValue1.Value1 = "加急";
            gridFormatRule1.Rule = formatConditionRuleValue1;
            this.gvSummary.FormatRules.Add(gridFormatRule1);
            this.gvSummary.GridControl = this.gcSummary;
            this.gvSummary.Name = "gvSummary";
            this.gvSummary.OptionsView.ColumnAutoWidth = false;
            this.gvSummary.OptionsView.ShowButtonMode = DevExpress.XtraGrid.Views.Base.ShowButtonModeEnum.ShowAlways;
            this.gvSummary.OptionsView.ShowFooter = true;
            this.gvSummary.OptionsView.ShowGroupPanel = false;
            this.gvSummary.RowHeight = 25;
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
            // 
            // repM_FlagCheck
            // 
            this.repM_FlagCheck.AutoHeight = false;
            this.repM_FlagCheck.Name = "repM_FlagCheck";
            // 
            // colf_order_date
            // 
            this.colf_order_date.AppearanceHeader.Options.UseTextOptions = true;
            this.colf_order_date.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colf_order_date.AppearanceHeader.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.colf_order_date.Caption = "下单时间";
            this.colf_order_date.FieldName = "f_order_date";
            this.colf_order_date.Name = "colf_order_date";
            this.colf_order_date.OptionsColumn.AllowEdit = false;
            this.colf_order_date.OptionsColumn.ReadOnly = true;
            this.colf_order_date.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Count, "f_order_date", "条数:{0}")});
            this.colf_order_date.Visible = true;
            this.colf_order_date.VisibleIndex = 6;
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
            this.colf_order_code.OptionsColumn.AllowEdit = false;
            this.colf_order_code.OptionsColumn.ReadOnly = true;
            this.colf_order_code.Visible = true;
            this.colf_order_code.VisibleIndex = 3;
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
            this.colf_contract_number.VisibleIndex = 5;
            this.colf_contract_number.Width = 136;
            // 
            // colf_customer_code
            // 
            this.colf_customer_code.AppearanceHeader.Options.UseTextOptions = true;
            this.colf_customer_code.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colf_customer_code.AppearanceHeader.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.colf_customer_code.Caption = "客户信息";
            this.colf_customer_code.FieldName = "CustomerName";
            this.colf_customer_code.Name = "colf_customer_code";
            this.colf_customer_code.OptionsColumn.AllowEdit = false;
            this.colf_customer_code.OptionsColumn.ReadOnly = true;
            this.colf_customer_code.Visible = true;
            this.colf_customer_code.VisibleIndex = 4;
            this.colf_customer_code.Width = 201;
            // 
            // colSpecName
            // 
            this.colSpecName.AppearanceHeader.Options.UseTextOptions = true;
            this.colSpecName.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colSpecName.AppearanceHeader.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.colSpecName.Caption = "规格/型号";
            this.colSpecName.FieldName = "f_WoolSpec";
            this.colSpecName.Name = "colSpecName";
            this.colSpecName.OptionsColumn.AllowEdit = false;
            this.colSpecName.OptionsColumn.ReadOnly = true;
            this.colSpecName.Visible = true;
            this.colSpecName.VisibleIndex = 7;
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
            this.colf_color_code.VisibleIndex = 8;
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
            this.colf_color_name.VisibleIndex = 9;
            // 
            // colStandWT
            // 
            this.colStandWT.AppearanceHeader.Options.UseTextOptions = true;
            this.colStandWT.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colStandWT.AppearanceHeader.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.colStandWT.Caption = "标准重量";
            this.colStandWT.FieldName = "StandWT";
            this.colStandWT.Name = "colStandWT";
            this.colStandWT.OptionsColumn.AllowEdit = false;
            this.colStandWT.OptionsColumn.ReadOnly = true;
            this.colStandWT.Visible = true;
            this.colStandWT.VisibleIndex = 10;
            // 
            // colf_wt
            // 
            this.colf_wt.AppearanceHeader.Options.UseTextOptions = true;
            this.colf_wt.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colf_wt.AppearanceHeader.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.colf_wt.Caption = "下单重量";
            this.colf_wt.FieldName = "f_wt";
            this.colf_wt.Name = "colf_wt";
            this.colf_wt.OptionsColumn.AllowEdit = false;
            this.colf_wt.OptionsColumn.ReadOnly = true;
            this.colf_wt.Visible = true;
            this.colf_wt.VisibleIndex = 11;
            // 
            // colf_total_qty
            // 
            this.colf_total_qty.AppearanceHeader.Options.UseTextOptions = true;
            this.colf_total_qty.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colf_total_qty.AppearanceHeader.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.colf_total_qty.Caption = "下单数量";
            this.colf_total_qty.FieldName = "f_total_qty";
            this.colf_total_qty.Name = "colf_total_qty";
            this.colf_total_qty.OptionsColumn.AllowEdit = false;
            this.colf_total_qty.OptionsColumn.ReadOnly = true;
            this.colf_total_qty.Visible = true;
            this.colf_total_qty.VisibleIndex = 12;
            this.colf_total_qty.Width = 94;
            // 
            // colf_description
            // 
            this.colf_description.AppearanceHeader.Options.UseTextOptions = true;
            this.colf_description.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colf_description.AppearanceHeader.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.colf_description.Caption = "备注";
            this.colf_description.FieldName = "f_description";
            this.colf_description.Name = "colf_description";
            this.colf_description.OptionsColumn.AllowEdit = false;
            this.colf_description.OptionsColumn.ReadOnly = true;
            this.colf_description.Visible = true;
            this.colf_description.VisibleIndex = 13;
            this.colf_description.Width = 285;
            // 
            // col
            // 
            this.col.AppearanceHeader.Options.UseTextOptions = true;
            this.col.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.col.AppearanceHeader.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.col.Caption = "延期状态";
            this.col.FieldName = "DelayStatus";
            this.col.Name = "col";
            this.col.Visible = true;
            this.col.VisibleIndex = 15;
            // 
            // colf_creator_time
            // 
            this.colf_creator_time.AppearanceHeader.Options.UseTextOptions = true;
            this.colf_creator_time.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colf_creator_time.AppearanceHeader.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.colf_creator_time.Caption = "创建时间";
            this.colf_creator_time.FieldName = "f_creator_time";
            this.colf_creator_time.Name = "colf_creator_time";
            this.colf_creator_time.OptionsColumn.AllowEdit = false;
            this.colf_creator_time.OptionsColumn.ReadOnly = true;
            this.colf_creator_time.Visible = true;
            this.colf_creator_time.VisibleIndex = 14;
            this.colf_creator_time.Width = 108;
            // 
            // frmReportCustomerOrder
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1230, 603);
            this.Controls.Add(this.tableLayoutPanel1);
            this.Name = "frmReportCustomerOrder";
            this.Text = "客户订单列表";
            this.Load += new System.EventHandler(this.frmReportCustomerOrder_Load);
            this.tableLayoutPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pnlSearch)).EndInit();
            this.pnlSearch.ResumeLayout(false);
            this.pnlSearch.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chkAll.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt_f_customer_code.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt_end_order_date.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt_end_order_date.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt_start_order_date.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt_start_order_date.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt_f_order_code.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picSearch)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gcSummary)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvSummary)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repM_FlagCheck)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private DevExpress.XtraEditors.PanelControl pnlSearch;
        private DRAROVIO.Library.UserControls.ucDT_CustomerEditor txt_f_customer_code;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.DateEdit txt_end_order_date;
        private DevExpress.XtraEditors.LabelControl lbl_f_order_date;
        private DevExpress.XtraEditors.DateEdit txt_start_order_date;
        private DevExpress.XtraEditors.LabelControl lbl_f_order_code;
        private DevExpress.XtraEditors.TextEdit txt_f_order_code;
        private DevExpress.XtraEditors.LabelControl lbl_f_customer_code;
        private System.Windows.Forms.PictureBox picSearch;
        private DevExpress.XtraEditors.SimpleButton btnEmpty;
        private DevExpress.XtraEditors.SimpleButton btnQuery;
        private DevExpress.XtraGrid.GridControl gcSummary;
        private DevExpress.XtraGrid.Views.Grid.GridView gvSummary;
        private DevExpress.XtraGrid.Columns.GridColumn colf_current_state;
        private DevExpress.XtraGrid.Columns.GridColumn colf_order_date;
        private DevExpress.XtraGrid.Columns.GridColumn colf_order_code;
        private DevExpress.XtraGrid.Columns.GridColumn colf_customer_code;
        private DevExpress.XtraGrid.Columns.GridColumn colf_is_expedite;
        private DevExpress.XtraGrid.Columns.GridColumn colf_total_qty;
        private DevExpress.XtraGrid.Columns.GridColumn colf_description;
        private DevExpress.XtraGrid.Columns.GridColumn colf_creator_time;
        private DevExpress.XtraGrid.Columns.GridColumn colSpecName;
        private DevExpress.XtraGrid.Columns.GridColumn colf_color_code;
        private DevExpress.XtraGrid.Columns.GridColumn colf_color_name;
        private DevExpress.XtraGrid.Columns.GridColumn colStandWT;
        private DevExpress.XtraGrid.Columns.GridColumn colf_wt;
        private DevExpress.XtraGrid.Columns.GridColumn colFlagCheck;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repM_FlagCheck;
        private DevExpress.XtraEditors.SimpleButton btnPrint;
        private DevExpress.XtraEditors.CheckEdit chkAll;
        private DevExpress.XtraGrid.Columns.GridColumn colf_contract_number;
        private DevExpress.XtraGrid.Columns.GridColumn col;
    }
}
