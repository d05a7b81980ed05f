namespace DRAROVIO.BusinessCenter
{
    partial class frmCustomerColor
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

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmCustomerColor));
            this.pcEditorHeaderPanel = new DevExpress.XtraEditors.PanelControl();
            this.picNote = new System.Windows.Forms.PictureBox();
            this.lbStateName = new DevExpress.XtraEditors.LabelControl();
            this.lblHSeperator = new System.Windows.Forms.Label();
            this.lblEditorBusinessName = new DevExpress.XtraEditors.LabelControl();
            this.ucOpacityImage1 = new DRAROVIO.Library.UserControls.ucOpacityImage();
            this.pcDetailEditor = new DevExpress.XtraEditors.PanelControl();
            this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
            this.txtWTGuSheJi = new DevExpress.XtraEditors.TextEdit();
            this.labelControl5 = new DevExpress.XtraEditors.LabelControl();
            this.txtWTPingHuaJi = new DevExpress.XtraEditors.TextEdit();
            this.labelControl6 = new DevExpress.XtraEditors.LabelControl();
            this.txtWTGuiYou = new DevExpress.XtraEditors.TextEdit();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.txtWashWaterCount = new DevExpress.XtraEditors.TextEdit();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.txtWashWater = new DevExpress.XtraEditors.TextEdit();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.txtWTPengShongJi = new DevExpress.XtraEditors.TextEdit();
            this.txtGUID = new DevExpress.XtraEditors.TextEdit();
            this.lblColorID = new DevExpress.XtraEditors.LabelControl();
            this.txtColorID = new DevExpress.XtraEditors.TextEdit();
            this.lblColorName = new DevExpress.XtraEditors.LabelControl();
            this.txtColorName = new DevExpress.XtraEditors.TextEdit();
            this.lblWTYunRanJi = new DevExpress.XtraEditors.LabelControl();
            this.txtWTYunRanJi = new DevExpress.XtraEditors.TextEdit();
            this.lblWTBingCuSuan = new DevExpress.XtraEditors.LabelControl();
            this.txtWTBingCuSuan = new DevExpress.XtraEditors.TextEdit();
            this.lblWTXiuBuJi = new DevExpress.XtraEditors.LabelControl();
            this.txtWTXiuBuJi = new DevExpress.XtraEditors.TextEdit();
            this.lblWT209 = new DevExpress.XtraEditors.LabelControl();
            this.txtWT209 = new DevExpress.XtraEditors.TextEdit();
            this.lblWTBaoXianFen = new DevExpress.XtraEditors.LabelControl();
            this.txtWTBaoXianFen = new DevExpress.XtraEditors.TextEdit();
            this.lblWTYeJian = new DevExpress.XtraEditors.LabelControl();
            this.txtWTYeJian = new DevExpress.XtraEditors.TextEdit();
            this.lblRemark = new DevExpress.XtraEditors.LabelControl();
            this.txtRemark = new DevExpress.XtraEditors.MemoEdit();
            this.lblCreationDate = new DevExpress.XtraEditors.LabelControl();
            this.txtCreationDate = new DevExpress.XtraEditors.DateEdit();
            this.lblCreatedBy = new DevExpress.XtraEditors.LabelControl();
            this.txtCreatedBy = new DevExpress.XtraEditors.TextEdit();
            this.lblLastUpdateDate = new DevExpress.XtraEditors.LabelControl();
            this.txtLastUpdateDate = new DevExpress.XtraEditors.DateEdit();
            this.lblLastUpdatedBy = new DevExpress.XtraEditors.LabelControl();
            this.txtLastUpdatedBy = new DevExpress.XtraEditors.TextEdit();
            this.pcDetail = new DevExpress.XtraEditors.PanelControl();
            this.tableLayoutPanel3 = new System.Windows.Forms.TableLayoutPanel();
            this.gcDetail = new DevExpress.XtraGrid.GridControl();
            this.gvDetail = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colD_Queue = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colD_DyeName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repD_DyeName = new DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit();
            this.colD_WT = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colD_Remark = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcCustomer = new DevExpress.XtraGrid.GridControl();
            this.gvCustomer = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colD_CustomerCode = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repS_CustomerCode = new DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit();
            this.colD_CustomerName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.pnlSearch = new DevExpress.XtraEditors.PanelControl();
            this.txt_CustomerCode = new DRAROVIO.Library.UserControls.ucDT_CustomerEditor();
            this.lbl_ColorID = new DevExpress.XtraEditors.LabelControl();
            this.txt_ColorID = new DevExpress.XtraEditors.TextEdit();
            this.lbl_CustomerCode = new DevExpress.XtraEditors.LabelControl();
            this.picSearch = new System.Windows.Forms.PictureBox();
            this.btnEmpty = new DevExpress.XtraEditors.SimpleButton();
            this.btnQuery = new DevExpress.XtraEditors.SimpleButton();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.gcSummary = new DevExpress.XtraGrid.GridControl();
            this.gvSummary = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colGUID = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colColorID = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colColorName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colWTYunRanJi = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colWTBingCuSuan = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colWTXiuBuJi = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colWT209 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colWTBaoXianFen = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colWTYeJian = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colRemark = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repM_Remark = new DevExpress.XtraEditors.Repository.RepositoryItemMemoEdit();
            this.colCreationDate = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colCreatedBy = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colLastUpdateDate = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colLastUpdatedBy = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colFlagApp = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repM_FlagApp = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.gcSummaryCustomer = new DevExpress.XtraGrid.GridControl();
            this.gvSummaryCustomer = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colCustomerName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.tpSummary.SuspendLayout();
            this.pnlSummary.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tcBusiness)).BeginInit();
            this.tcBusiness.SuspendLayout();
            this.tpDetail.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gcNavigator)).BeginInit();
            this.gcNavigator.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pcEditorHeaderPanel)).BeginInit();
            this.pcEditorHeaderPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picNote)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pcDetailEditor)).BeginInit();
            this.pcDetailEditor.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtWTGuSheJi.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtWTPingHuaJi.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtWTGuiYou.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtWashWaterCount.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtWashWater.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtWTPengShongJi.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtGUID.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtColorID.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtColorName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtWTYunRanJi.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtWTBingCuSuan.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtWTXiuBuJi.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtWT209.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtWTBaoXianFen.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtWTYeJian.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtRemark.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCreationDate.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCreationDate.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCreatedBy.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtLastUpdateDate.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtLastUpdateDate.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtLastUpdatedBy.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pcDetail)).BeginInit();
            this.pcDetail.SuspendLayout();
            this.tableLayoutPanel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gcDetail)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvDetail)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repD_DyeName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gcCustomer)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvCustomer)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repS_CustomerCode)).BeginInit();
            this.tableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pnlSearch)).BeginInit();
            this.pnlSearch.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txt_CustomerCode.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt_ColorID.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picSearch)).BeginInit();
            this.tableLayoutPanel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gcSummary)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvSummary)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repM_Remark)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repM_FlagApp)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gcSummaryCustomer)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvSummaryCustomer)).BeginInit();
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
            this.pnlSummary.Size = new System.Drawing.Size(1203, 617);
            // 
            // tcBusiness
            // 
            this.tcBusiness.Size = new System.Drawing.Size(1203, 617);
            // 
            // tpDetail
            // 
            this.tpDetail.Appearance.PageClient.BackColor = System.Drawing.SystemColors.Control;
            this.tpDetail.Appearance.PageClient.Options.UseBackColor = true;
            this.tpDetail.Controls.Add(this.pcDetail);
            this.tpDetail.Controls.Add(this.pcDetailEditor);
            this.tpDetail.Size = new System.Drawing.Size(1201, 591);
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
            // 
            // DefaultLookAndFeel
            // 
            this.DefaultLookAndFeel.LookAndFeel.SkinName = "";
            // 
            // pcEditorHeaderPanel
            // 
            this.pcEditorHeaderPanel.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(236)))), ((int)(((byte)(239)))));
            this.pcEditorHeaderPanel.Appearance.Options.UseBackColor = true;
            this.pcEditorHeaderPanel.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.pcEditorHeaderPanel.Controls.Add(this.picNote);
            this.pcEditorHeaderPanel.Controls.Add(this.lbStateName);
            this.pcEditorHeaderPanel.Controls.Add(this.lblHSeperator);
            this.pcEditorHeaderPanel.Controls.Add(this.lblEditorBusinessName);
            this.pcEditorHeaderPanel.Dock = System.Windows.Forms.DockStyle.Top;
            this.pcEditorHeaderPanel.Location = new System.Drawing.Point(2, 2);
            this.pcEditorHeaderPanel.Name = "pcEditorHeaderPanel";
            this.pcEditorHeaderPanel.Size = new System.Drawing.Size(1197, 52);
            this.pcEditorHeaderPanel.TabIndex = 1;
            // 
            // picNote
            // 
            this.picNote.Image = global::DRAROVIO.BusinessCenter.Properties.Resources.analytics_48px;
            this.picNote.Location = new System.Drawing.Point(5, 2);
            this.picNote.Name = "picNote";
            this.picNote.Size = new System.Drawing.Size(39, 48);
            this.picNote.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.picNote.TabIndex = 390;
            this.picNote.TabStop = false;
            // 
            // lbStateName
            // 
            this.lbStateName.Appearance.ForeColor = System.Drawing.Color.Green;
            this.lbStateName.Appearance.Options.UseForeColor = true;
            this.lbStateName.Location = new System.Drawing.Point(500, 32);
            this.lbStateName.Name = "lbStateName";
            this.lbStateName.Size = new System.Drawing.Size(58, 14);
            this.lbStateName.TabIndex = 388;
            this.lbStateName.Text = "(查看模式)";
            // 
            // lblHSeperator
            // 
            this.lblHSeperator.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblHSeperator.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.lblHSeperator.Location = new System.Drawing.Point(0, 51);
            this.lblHSeperator.Name = "lblHSeperator";
            this.lblHSeperator.Size = new System.Drawing.Size(1197, 1);
            this.lblHSeperator.TabIndex = 391;
            // 
            // lblEditorBusinessName
            // 
            this.lblEditorBusinessName.Appearance.Font = new System.Drawing.Font("Tahoma", 14.25F, System.Drawing.FontStyle.Bold);
            this.lblEditorBusinessName.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.lblEditorBusinessName.Appearance.Options.UseFont = true;
            this.lblEditorBusinessName.Appearance.Options.UseForeColor = true;
            this.lblEditorBusinessName.Location = new System.Drawing.Point(50, 25);
            this.lblEditorBusinessName.Name = "lblEditorBusinessName";
            this.lblEditorBusinessName.Size = new System.Drawing.Size(200, 23);
            this.lblEditorBusinessName.TabIndex = 387;
            this.lblEditorBusinessName.Text = "染料配方资料管理窗体";
            // 
            // ucOpacityImage1
            // 
            this.ucOpacityImage1.BackColor = System.Drawing.Color.Transparent;
            this.ucOpacityImage1.BorderThickness = 1F;
            this.ucOpacityImage1.FillMode = DRAROVIO.Library.UserControls.ImageFillMode.Center;
            this.ucOpacityImage1.Image = null;
            this.ucOpacityImage1.Location = new System.Drawing.Point(958, 57);
            this.ucOpacityImage1.Name = "ucOpacityImage1";
            this.ucOpacityImage1.Opacity = 1F;
            this.ucOpacityImage1.Size = new System.Drawing.Size(155, 100);
            this.ucOpacityImage1.TabIndex = 392;
            this.ucOpacityImage1.TabStop = false;
            // 
            // pcDetailEditor
            // 
            this.pcDetailEditor.Controls.Add(this.labelControl4);
            this.pcDetailEditor.Controls.Add(this.txtWTGuSheJi);
            this.pcDetailEditor.Controls.Add(this.labelControl5);
            this.pcDetailEditor.Controls.Add(this.txtWTPingHuaJi);
            this.pcDetailEditor.Controls.Add(this.labelControl6);
            this.pcDetailEditor.Controls.Add(this.txtWTGuiYou);
            this.pcDetailEditor.Controls.Add(this.labelControl1);
            this.pcDetailEditor.Controls.Add(this.txtWashWaterCount);
            this.pcDetailEditor.Controls.Add(this.labelControl2);
            this.pcDetailEditor.Controls.Add(this.txtWashWater);
            this.pcDetailEditor.Controls.Add(this.labelControl3);
            this.pcDetailEditor.Controls.Add(this.txtWTPengShongJi);
            this.pcDetailEditor.Controls.Add(this.ucOpacityImage1);
            this.pcDetailEditor.Controls.Add(this.txtGUID);
            this.pcDetailEditor.Controls.Add(this.lblColorID);
            this.pcDetailEditor.Controls.Add(this.txtColorID);
            this.pcDetailEditor.Controls.Add(this.lblColorName);
            this.pcDetailEditor.Controls.Add(this.txtColorName);
            this.pcDetailEditor.Controls.Add(this.lblWTYunRanJi);
            this.pcDetailEditor.Controls.Add(this.txtWTYunRanJi);
            this.pcDetailEditor.Controls.Add(this.lblWTBingCuSuan);
            this.pcDetailEditor.Controls.Add(this.txtWTBingCuSuan);
            this.pcDetailEditor.Controls.Add(this.lblWTXiuBuJi);
            this.pcDetailEditor.Controls.Add(this.txtWTXiuBuJi);
            this.pcDetailEditor.Controls.Add(this.lblWT209);
            this.pcDetailEditor.Controls.Add(this.txtWT209);
            this.pcDetailEditor.Controls.Add(this.lblWTBaoXianFen);
            this.pcDetailEditor.Controls.Add(this.txtWTBaoXianFen);
            this.pcDetailEditor.Controls.Add(this.lblWTYeJian);
            this.pcDetailEditor.Controls.Add(this.txtWTYeJian);
            this.pcDetailEditor.Controls.Add(this.lblRemark);
            this.pcDetailEditor.Controls.Add(this.txtRemark);
            this.pcDetailEditor.Controls.Add(this.lblCreationDate);
            this.pcDetailEditor.Controls.Add(this.txtCreationDate);
            this.pcDetailEditor.Controls.Add(this.lblCreatedBy);
            this.pcDetailEditor.Controls.Add(this.txtCreatedBy);
            this.pcDetailEditor.Controls.Add(this.lblLastUpdateDate);
            this.pcDetailEditor.Controls.Add(this.txtLastUpdateDate);
            this.pcDetailEditor.Controls.Add(this.lblLastUpdatedBy);
            this.pcDetailEditor.Controls.Add(this.txtLastUpdatedBy);
            this.pcDetailEditor.Controls.Add(this.pcEditorHeaderPanel);
            this.pcDetailEditor.Dock = System.Windows.Forms.DockStyle.Top;
            this.pcDetailEditor.Location = new System.Drawing.Point(0, 0);
            this.pcDetailEditor.Name = "pcDetailEditor";
            this.pcDetailEditor.Size = new System.Drawing.Size(1201, 212);
            this.pcDetailEditor.TabIndex = 1;
            // 
            // labelControl4
            // 
            this.labelControl4.Location = new System.Drawing.Point(573, 63);
            this.labelControl4.Name = "labelControl4";
            this.labelControl4.Size = new System.Drawing.Size(48, 14);
            this.labelControl4.TabIndex = 399;
            this.labelControl4.Text = "固色剂：";
            // 
            // txtWTGuSheJi
            // 
            this.txtWTGuSheJi.Location = new System.Drawing.Point(627, 60);
            this.txtWTGuSheJi.Name = "txtWTGuSheJi";
            this.txtWTGuSheJi.Size = new System.Drawing.Size(120, 20);
            this.txtWTGuSheJi.TabIndex = 400;
            // 
            // labelControl5
            // 
            this.labelControl5.Location = new System.Drawing.Point(573, 89);
            this.labelControl5.Name = "labelControl5";
            this.labelControl5.Size = new System.Drawing.Size(48, 14);
            this.labelControl5.TabIndex = 401;
            this.labelControl5.Text = "平滑剂：";
            // 
            // txtWTPingHuaJi
            // 
            this.txtWTPingHuaJi.Location = new System.Drawing.Point(627, 86);
            this.txtWTPingHuaJi.Name = "txtWTPingHuaJi";
            this.txtWTPingHuaJi.Size = new System.Drawing.Size(120, 20);
            this.txtWTPingHuaJi.TabIndex = 402;
            // 
            // labelControl6
            // 
            this.labelControl6.Location = new System.Drawing.Point(585, 115);
            this.labelControl6.Name = "labelControl6";
            this.labelControl6.Size = new System.Drawing.Size(36, 14);
            this.labelControl6.TabIndex = 403;
            this.labelControl6.Text = "硅油：";
            // 
            // txtWTGuiYou
            // 
            this.txtWTGuiYou.Location = new System.Drawing.Point(627, 112);
            this.txtWTGuiYou.Name = "txtWTGuiYou";
            this.txtWTGuiYou.Size = new System.Drawing.Size(120, 20);
            this.txtWTGuiYou.TabIndex = 404;
            // 
            // labelControl1
            // 
            this.labelControl1.Location = new System.Drawing.Point(381, 63);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(60, 14);
            this.labelControl1.TabIndex = 393;
            this.labelControl1.Text = "水洗次数：";
            // 
            // txtWashWaterCount
            // 
            this.txtWashWaterCount.Location = new System.Drawing.Point(447, 60);
            this.txtWashWaterCount.Name = "txtWashWaterCount";
            this.txtWashWaterCount.Size = new System.Drawing.Size(113, 20);
            this.txtWashWaterCount.TabIndex = 394;
            // 
            // labelControl2
            // 
            this.labelControl2.Location = new System.Drawing.Point(405, 89);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(36, 14);
            this.labelControl2.TabIndex = 395;
            this.labelControl2.Text = "水洗：";
            // 
            // txtWashWater
            // 
            this.txtWashWater.Location = new System.Drawing.Point(447, 86);
            this.txtWashWater.Name = "txtWashWater";
            this.txtWashWater.Size = new System.Drawing.Size(115, 20);
            this.txtWashWater.TabIndex = 396;
            // 
            // labelControl3
            // 
            this.labelControl3.Location = new System.Drawing.Point(393, 115);
            this.labelControl3.Name = "labelControl3";
            this.labelControl3.Size = new System.Drawing.Size(48, 14);
            this.labelControl3.TabIndex = 397;
            this.labelControl3.Text = "蓬松剂：";
            // 
            // txtWTPengShongJi
            // 
            this.txtWTPengShongJi.Location = new System.Drawing.Point(447, 112);
            this.txtWTPengShongJi.Name = "txtWTPengShongJi";
            this.txtWTPengShongJi.Size = new System.Drawing.Size(115, 20);
            this.txtWTPengShongJi.TabIndex = 398;
            // 
            // txtGUID
            // 
            this.txtGUID.Location = new System.Drawing.Point(658, 60);
            this.txtGUID.Name = "txtGUID";
            this.txtGUID.Properties.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(245)))), ((int)(((byte)(245)))), ((int)(((byte)(245)))));
            this.txtGUID.Properties.Appearance.Options.UseBackColor = true;
            this.txtGUID.Size = new System.Drawing.Size(0, 20);
            this.txtGUID.TabIndex = 0;
            // 
            // lblColorID
            // 
            this.lblColorID.Location = new System.Drawing.Point(20, 63);
            this.lblColorID.Name = "lblColorID";
            this.lblColorID.Size = new System.Drawing.Size(36, 14);
            this.lblColorID.TabIndex = 0;
            this.lblColorID.Text = "色号：";
            // 
            // txtColorID
            // 
            this.txtColorID.Location = new System.Drawing.Point(62, 60);
            this.txtColorID.Name = "txtColorID";
            this.txtColorID.Size = new System.Drawing.Size(120, 20);
            this.txtColorID.TabIndex = 0;
            // 
            // lblColorName
            // 
            this.lblColorName.Location = new System.Drawing.Point(211, 63);
            this.lblColorName.Name = "lblColorName";
            this.lblColorName.Size = new System.Drawing.Size(36, 14);
            this.lblColorName.TabIndex = 0;
            this.lblColorName.Text = "色别：";
            // 
            // txtColorName
            // 
            this.txtColorName.Location = new System.Drawing.Point(253, 60);
            this.txtColorName.Name = "txtColorName";
            this.txtColorName.Size = new System.Drawing.Size(120, 20);
            this.txtColorName.TabIndex = 0;
            // 
            // lblWTYunRanJi
            // 
            this.lblWTYunRanJi.Location = new System.Drawing.Point(8, 89);
            this.lblWTYunRanJi.Name = "lblWTYunRanJi";
            this.lblWTYunRanJi.Size = new System.Drawing.Size(48, 14);
            this.lblWTYunRanJi.TabIndex = 0;
            this.lblWTYunRanJi.Text = "均染剂：";
            // 
            // txtWTYunRanJi
            // 
            this.txtWTYunRanJi.Location = new System.Drawing.Point(62, 86);
            this.txtWTYunRanJi.Name = "txtWTYunRanJi";
            this.txtWTYunRanJi.Size = new System.Drawing.Size(120, 20);
            this.txtWTYunRanJi.TabIndex = 0;
            // 
            // lblWTBingCuSuan
            // 
            this.lblWTBingCuSuan.Location = new System.Drawing.Point(199, 89);
            this.lblWTBingCuSuan.Name = "lblWTBingCuSuan";
            this.lblWTBingCuSuan.Size = new System.Drawing.Size(48, 14);
            this.lblWTBingCuSuan.TabIndex = 0;
            this.lblWTBingCuSuan.Text = "冰醋酸：";
            // 
            // txtWTBingCuSuan
            // 
            this.txtWTBingCuSuan.Location = new System.Drawing.Point(253, 86);
            this.txtWTBingCuSuan.Name = "txtWTBingCuSuan";
            this.txtWTBingCuSuan.Size = new System.Drawing.Size(120, 20);
            this.txtWTBingCuSuan.TabIndex = 0;
            // 
            // lblWTXiuBuJi
            // 
            this.lblWTXiuBuJi.Location = new System.Drawing.Point(8, 115);
            this.lblWTXiuBuJi.Name = "lblWTXiuBuJi";
            this.lblWTXiuBuJi.Size = new System.Drawing.Size(48, 14);
            this.lblWTXiuBuJi.TabIndex = 0;
            this.lblWTXiuBuJi.Text = "去油剂：";
            // 
            // txtWTXiuBuJi
            // 
            this.txtWTXiuBuJi.Location = new System.Drawing.Point(62, 112);
            this.txtWTXiuBuJi.Name = "txtWTXiuBuJi";
            this.txtWTXiuBuJi.Size = new System.Drawing.Size(120, 20);
            this.txtWTXiuBuJi.TabIndex = 0;
            // 
            // lblWT209
            // 
            this.lblWT209.Location = new System.Drawing.Point(214, 115);
            this.lblWT209.Name = "lblWT209";
            this.lblWT209.Size = new System.Drawing.Size(33, 14);
            this.lblWT209.TabIndex = 0;
            this.lblWT209.Text = "209：";
            // 
            // txtWT209
            // 
            this.txtWT209.Location = new System.Drawing.Point(253, 112);
            this.txtWT209.Name = "txtWT209";
            this.txtWT209.Size = new System.Drawing.Size(120, 20);
            this.txtWT209.TabIndex = 0;
            // 
            // lblWTBaoXianFen
            // 
            this.lblWTBaoXianFen.Location = new System.Drawing.Point(8, 141);
            this.lblWTBaoXianFen.Name = "lblWTBaoXianFen";
            this.lblWTBaoXianFen.Size = new System.Drawing.Size(48, 14);
            this.lblWTBaoXianFen.TabIndex = 0;
            this.lblWTBaoXianFen.Text = "保险粉：";
            // 
            // txtWTBaoXianFen
            // 
            this.txtWTBaoXianFen.Location = new System.Drawing.Point(62, 138);
            this.txtWTBaoXianFen.Name = "txtWTBaoXianFen";
            this.txtWTBaoXianFen.Size = new System.Drawing.Size(120, 20);
            this.txtWTBaoXianFen.TabIndex = 0;
            // 
            // lblWTYeJian
            // 
            this.lblWTYeJian.Location = new System.Drawing.Point(211, 141);
            this.lblWTYeJian.Name = "lblWTYeJian";
            this.lblWTYeJian.Size = new System.Drawing.Size(36, 14);
            this.lblWTYeJian.TabIndex = 0;
            this.lblWTYeJian.Text = "液碱：";
            // 
            // txtWTYeJian
            // 
            this.txtWTYeJian.Location = new System.Drawing.Point(253, 138);
            this.txtWTYeJian.Name = "txtWTYeJian";
            this.txtWTYeJian.Size = new System.Drawing.Size(120, 20);
            this.txtWTYeJian.TabIndex = 0;
            // 
            // lblRemark
            // 
            this.lblRemark.Location = new System.Drawing.Point(20, 166);
            this.lblRemark.Name = "lblRemark";
            this.lblRemark.Size = new System.Drawing.Size(36, 14);
            this.lblRemark.TabIndex = 0;
            this.lblRemark.Text = "备注：";
            // 
            // txtRemark
            // 
            this.txtRemark.Location = new System.Drawing.Point(62, 164);
            this.txtRemark.Name = "txtRemark";
            this.txtRemark.Size = new System.Drawing.Size(883, 39);
            this.txtRemark.TabIndex = 0;
            // 
            // lblCreationDate
            // 
            this.lblCreationDate.Location = new System.Drawing.Point(759, 86);
            this.lblCreationDate.Name = "lblCreationDate";
            this.lblCreationDate.Size = new System.Drawing.Size(60, 14);
            this.lblCreationDate.TabIndex = 0;
            this.lblCreationDate.Text = "制单时间：";
            // 
            // txtCreationDate
            // 
            this.txtCreationDate.EditValue = null;
            this.txtCreationDate.Location = new System.Drawing.Point(825, 83);
            this.txtCreationDate.Name = "txtCreationDate";
            this.txtCreationDate.Properties.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(245)))), ((int)(((byte)(245)))), ((int)(((byte)(245)))));
            this.txtCreationDate.Properties.Appearance.Options.UseBackColor = true;
            this.txtCreationDate.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.txtCreationDate.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.txtCreationDate.Size = new System.Drawing.Size(120, 20);
            this.txtCreationDate.TabIndex = 1;
            // 
            // lblCreatedBy
            // 
            this.lblCreatedBy.Location = new System.Drawing.Point(771, 60);
            this.lblCreatedBy.Name = "lblCreatedBy";
            this.lblCreatedBy.Size = new System.Drawing.Size(48, 14);
            this.lblCreatedBy.TabIndex = 0;
            this.lblCreatedBy.Text = "制单人：";
            // 
            // txtCreatedBy
            // 
            this.txtCreatedBy.Location = new System.Drawing.Point(825, 57);
            this.txtCreatedBy.Name = "txtCreatedBy";
            this.txtCreatedBy.Properties.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(245)))), ((int)(((byte)(245)))), ((int)(((byte)(245)))));
            this.txtCreatedBy.Properties.Appearance.Options.UseBackColor = true;
            this.txtCreatedBy.Size = new System.Drawing.Size(120, 20);
            this.txtCreatedBy.TabIndex = 0;
            // 
            // lblLastUpdateDate
            // 
            this.lblLastUpdateDate.Location = new System.Drawing.Point(759, 138);
            this.lblLastUpdateDate.Name = "lblLastUpdateDate";
            this.lblLastUpdateDate.Size = new System.Drawing.Size(60, 14);
            this.lblLastUpdateDate.TabIndex = 0;
            this.lblLastUpdateDate.Text = "修改时间：";
            // 
            // txtLastUpdateDate
            // 
            this.txtLastUpdateDate.EditValue = null;
            this.txtLastUpdateDate.Location = new System.Drawing.Point(825, 135);
            this.txtLastUpdateDate.Name = "txtLastUpdateDate";
            this.txtLastUpdateDate.Properties.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(245)))), ((int)(((byte)(245)))), ((int)(((byte)(245)))));
            this.txtLastUpdateDate.Properties.Appearance.Options.UseBackColor = true;
            this.txtLastUpdateDate.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.txtLastUpdateDate.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.txtLastUpdateDate.Size = new System.Drawing.Size(120, 20);
            this.txtLastUpdateDate.TabIndex = 2;
            // 
            // lblLastUpdatedBy
            // 
            this.lblLastUpdatedBy.Location = new System.Drawing.Point(771, 112);
            this.lblLastUpdatedBy.Name = "lblLastUpdatedBy";
            this.lblLastUpdatedBy.Size = new System.Drawing.Size(48, 14);
            this.lblLastUpdatedBy.TabIndex = 0;
            this.lblLastUpdatedBy.Text = "修改人：";
            // 
            // txtLastUpdatedBy
            // 
            this.txtLastUpdatedBy.Location = new System.Drawing.Point(825, 109);
            this.txtLastUpdatedBy.Name = "txtLastUpdatedBy";
            this.txtLastUpdatedBy.Properties.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(245)))), ((int)(((byte)(245)))), ((int)(((byte)(245)))));
            this.txtLastUpdatedBy.Properties.Appearance.Options.UseBackColor = true;
            this.txtLastUpdatedBy.Size = new System.Drawing.Size(120, 20);
            this.txtLastUpdatedBy.TabIndex = 0;
            // 
            // pcDetail
            // 
            this.pcDetail.Controls.Add(this.tableLayoutPanel3);
            this.pcDetail.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pcDetail.Location = new System.Drawing.Point(0, 212);
            this.pcDetail.Name = "pcDetail";
            this.pcDetail.Size = new System.Drawing.Size(1201, 379);
            this.pcDetail.TabIndex = 0;
            // 
            // tableLayoutPanel3
            // 
            this.tableLayoutPanel3.ColumnCount = 2;
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 66.73367F));
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.26633F));
            this.tableLayoutPanel3.Controls.Add(this.gcDetail, 0, 0);
            this.tableLayoutPanel3.Controls.Add(this.gcCustomer, 1, 0);
            this.tableLayoutPanel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel3.Location = new System.Drawing.Point(2, 2);
            this.tableLayoutPanel3.Name = "tableLayoutPanel3";
            this.tableLayoutPanel3.RowCount = 1;
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 375F));
            this.tableLayoutPanel3.Size = new System.Drawing.Size(1197, 375);
            this.tableLayoutPanel3.TabIndex = 0;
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
            this.gcDetail.Location = new System.Drawing.Point(3, 3);
            this.gcDetail.MainView = this.gvDetail;
            this.gcDetail.Name = "gcDetail";
            this.gcDetail.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repD_DyeName});
            this.gcDetail.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.gcDetail.Size = new System.Drawing.Size(792, 369);
            this.gcDetail.TabIndex = 11;
            this.gcDetail.UseEmbeddedNavigator = true;
            this.gcDetail.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvDetail});
            // 
            // gvDetail
            // 
            this.gvDetail.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colD_Queue,
            this.colD_DyeName,
            this.colD_WT,
            this.colD_Remark});
            this.gvDetail.GridControl = this.gcDetail;
            this.gvDetail.Name = "gvDetail";
            this.gvDetail.OptionsNavigation.EnterMoveNextColumn = true;
            this.gvDetail.OptionsView.ColumnAutoWidth = false;
            this.gvDetail.OptionsView.ShowButtonMode = DevExpress.XtraGrid.Views.Base.ShowButtonModeEnum.ShowAlways;
            this.gvDetail.OptionsView.ShowFooter = true;
            this.gvDetail.OptionsView.ShowGroupPanel = false;
            this.gvDetail.KeyDown += new System.Windows.Forms.KeyEventHandler(this.gvDetail_KeyDown);
            // 
            // colD_Queue
            // 
            this.colD_Queue.AppearanceHeader.Options.UseTextOptions = true;
            this.colD_Queue.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colD_Queue.AppearanceHeader.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.colD_Queue.Caption = "Queue";
            this.colD_Queue.FieldName = "Queue";
            this.colD_Queue.Name = "colD_Queue";
            this.colD_Queue.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Count, "Queue", "条数:{0}")});
            this.colD_Queue.Width = 100;
            // 
            // colD_DyeName
            // 
            this.colD_DyeName.AppearanceHeader.Options.UseTextOptions = true;
            this.colD_DyeName.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colD_DyeName.AppearanceHeader.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.colD_DyeName.Caption = "染料名称";
            this.colD_DyeName.ColumnEdit = this.repD_DyeName;
            this.colD_DyeName.FieldName = "DyeName";
            this.colD_DyeName.Name = "colD_DyeName";
            this.colD_DyeName.Visible = true;
            this.colD_DyeName.VisibleIndex = 0;
            this.colD_DyeName.Width = 108;
            // 
            // repD_DyeName
            // 
            this.repD_DyeName.AutoHeight = false;
            this.repD_DyeName.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.repD_DyeName.Name = "repD_DyeName";
            // 
            // colD_WT
            // 
            this.colD_WT.AppearanceHeader.Options.UseTextOptions = true;
            this.colD_WT.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colD_WT.AppearanceHeader.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.colD_WT.Caption = "用量";
            this.colD_WT.FieldName = "WT";
            this.colD_WT.Name = "colD_WT";
            this.colD_WT.Visible = true;
            this.colD_WT.VisibleIndex = 1;
            this.colD_WT.Width = 106;
            // 
            // colD_Remark
            // 
            this.colD_Remark.AppearanceHeader.Options.UseTextOptions = true;
            this.colD_Remark.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colD_Remark.AppearanceHeader.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.colD_Remark.Caption = "备注";
            this.colD_Remark.FieldName = "Remark";
            this.colD_Remark.Name = "colD_Remark";
            this.colD_Remark.Visible = true;
            this.colD_Remark.VisibleIndex = 2;
            this.colD_Remark.Width = 273;
            // 
            // gcCustomer
            // 
            this.gcCustomer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gcCustomer.Location = new System.Drawing.Point(801, 3);
            this.gcCustomer.MainView = this.gvCustomer;
            this.gcCustomer.Name = "gcCustomer";
            this.gcCustomer.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repS_CustomerCode});
            this.gcCustomer.Size = new System.Drawing.Size(393, 369);
            this.gcCustomer.TabIndex = 12;
            this.gcCustomer.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvCustomer});
            // 
            // gvCustomer
            // 
            this.gvCustomer.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colD_CustomerCode,
            this.colD_CustomerName});
            this.gvCustomer.GridControl = this.gcCustomer;
            this.gvCustomer.Name = "gvCustomer";
            this.gvCustomer.OptionsView.ColumnAutoWidth = false;
            this.gvCustomer.OptionsView.ShowFooter = true;
            this.gvCustomer.OptionsView.ShowGroupPanel = false;
            this.gvCustomer.KeyDown += new System.Windows.Forms.KeyEventHandler(this.gvCustomer_KeyDown);
            // 
            // colD_CustomerCode
            // 
            this.colD_CustomerCode.AppearanceHeader.Options.UseTextOptions = true;
            this.colD_CustomerCode.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colD_CustomerCode.AppearanceHeader.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.colD_CustomerCode.Caption = "客户编号";
            this.colD_CustomerCode.ColumnEdit = this.repS_CustomerCode;
            this.colD_CustomerCode.FieldName = "CustomerCode";
            this.colD_CustomerCode.Name = "colD_CustomerCode";
            this.colD_CustomerCode.Visible = true;
            this.colD_CustomerCode.VisibleIndex = 0;
            this.colD_CustomerCode.Width = 90;
            // 
            // repS_CustomerCode
            // 
            this.repS_CustomerCode.AutoHeight = false;
            this.repS_CustomerCode.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.repS_CustomerCode.Name = "repS_CustomerCode";
            // 
            // colD_CustomerName
            // 
            this.colD_CustomerName.AppearanceHeader.Options.UseTextOptions = true;
            this.colD_CustomerName.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colD_CustomerName.AppearanceHeader.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.colD_CustomerName.Caption = "客户名称";
            this.colD_CustomerName.FieldName = "CustomerName";
            this.colD_CustomerName.Name = "colD_CustomerName";
            this.colD_CustomerName.Visible = true;
            this.colD_CustomerName.VisibleIndex = 1;
            this.colD_CustomerName.Width = 176;
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.pnlSearch, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.tableLayoutPanel2, 0, 1);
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
            this.pnlSearch.Controls.Add(this.txt_CustomerCode);
            this.pnlSearch.Controls.Add(this.lbl_ColorID);
            this.pnlSearch.Controls.Add(this.txt_ColorID);
            this.pnlSearch.Controls.Add(this.lbl_CustomerCode);
            this.pnlSearch.Controls.Add(this.picSearch);
            this.pnlSearch.Controls.Add(this.btnEmpty);
            this.pnlSearch.Controls.Add(this.btnQuery);
            this.pnlSearch.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlSearch.Location = new System.Drawing.Point(3, 3);
            this.pnlSearch.Name = "pnlSearch";
            this.pnlSearch.Size = new System.Drawing.Size(997, 54);
            this.pnlSearch.TabIndex = 11;
            // 
            // txt_CustomerCode
            // 
            this.txt_CustomerCode.CustomerNameControl = null;
            this.txt_CustomerCode.CustomerNameField = "CustomerName";
            this.txt_CustomerCode.Location = new System.Drawing.Point(123, 29);
            this.txt_CustomerCode.Name = "txt_CustomerCode";
            this.txt_CustomerCode.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.txt_CustomerCode.Size = new System.Drawing.Size(120, 20);
            this.txt_CustomerCode.TabIndex = 23;
            // 
            // lbl_ColorID
            // 
            this.lbl_ColorID.Location = new System.Drawing.Point(81, 8);
            this.lbl_ColorID.Name = "lbl_ColorID";
            this.lbl_ColorID.Size = new System.Drawing.Size(36, 14);
            this.lbl_ColorID.TabIndex = 0;
            this.lbl_ColorID.Text = "色号：";
            // 
            // txt_ColorID
            // 
            this.txt_ColorID.Location = new System.Drawing.Point(123, 5);
            this.txt_ColorID.Name = "txt_ColorID";
            this.txt_ColorID.Size = new System.Drawing.Size(120, 20);
            this.txt_ColorID.TabIndex = 0;
            // 
            // lbl_CustomerCode
            // 
            this.lbl_CustomerCode.Location = new System.Drawing.Point(81, 32);
            this.lbl_CustomerCode.Name = "lbl_CustomerCode";
            this.lbl_CustomerCode.Size = new System.Drawing.Size(36, 14);
            this.lbl_CustomerCode.TabIndex = 0;
            this.lbl_CustomerCode.Text = "客户：";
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
            this.btnEmpty.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.HotFlat;
            this.btnEmpty.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("btnEmpty.ImageOptions.SvgImage")));
            this.btnEmpty.Location = new System.Drawing.Point(379, 5);
            this.btnEmpty.Name = "btnEmpty";
            this.btnEmpty.Size = new System.Drawing.Size(90, 45);
            this.btnEmpty.TabIndex = 21;
            this.btnEmpty.Text = "清空(&E)";
            this.btnEmpty.Click += new System.EventHandler(this.btnEmpty_Click);
            // 
            // btnQuery
            // 
            this.btnQuery.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.HotFlat;
            this.btnQuery.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("btnQuery.ImageOptions.SvgImage")));
            this.btnQuery.Location = new System.Drawing.Point(283, 4);
            this.btnQuery.Name = "btnQuery";
            this.btnQuery.Size = new System.Drawing.Size(90, 45);
            this.btnQuery.TabIndex = 20;
            this.btnQuery.Text = "查询(&S)";
            this.btnQuery.Click += new System.EventHandler(this.btnQuery_Click);
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.ColumnCount = 2;
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 72F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 28F));
            this.tableLayoutPanel2.Controls.Add(this.gcSummary, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this.gcSummaryCustomer, 1, 0);
            this.tableLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel2.Location = new System.Drawing.Point(3, 63);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.RowCount = 1;
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 525F));
            this.tableLayoutPanel2.Size = new System.Drawing.Size(997, 525);
            this.tableLayoutPanel2.TabIndex = 12;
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
            this.gcSummary.Location = new System.Drawing.Point(3, 3);
            this.gcSummary.MainView = this.gvSummary;
            this.gcSummary.Name = "gcSummary";
            this.gcSummary.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repM_Remark,
            this.repM_FlagApp});
            this.gcSummary.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.gcSummary.Size = new System.Drawing.Size(711, 519);
            this.gcSummary.TabIndex = 11;
            this.gcSummary.UseEmbeddedNavigator = true;
            this.gcSummary.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvSummary});
            // 
            // gvSummary
            // 
            this.gvSummary.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colGUID,
            this.colColorID,
            this.colColorName,
            this.colWTYunRanJi,
            this.colWTBingCuSuan,
            this.colWTXiuBuJi,
            this.colWT209,
            this.colWTBaoXianFen,
            this.colWTYeJian,
            this.colRemark,
            this.colCreationDate,
            this.colCreatedBy,
            this.colLastUpdateDate,
            this.colLastUpdatedBy,
            this.colFlagApp});
            this.gvSummary.GridControl = this.gcSummary;
            this.gvSummary.Name = "gvSummary";
            this.gvSummary.OptionsView.ColumnAutoWidth = false;
            this.gvSummary.OptionsView.ShowButtonMode = DevExpress.XtraGrid.Views.Base.ShowButtonModeEnum.ShowAlways;
            this.gvSummary.OptionsView.ShowFooter = true;
            this.gvSummary.OptionsView.ShowGroupPanel = false;
            this.gvSummary.FocusedRowChanged += new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler(this.gvSummary_FocusedRowChanged);
            // 
            // colGUID
            // 
            this.colGUID.AppearanceHeader.Options.UseTextOptions = true;
            this.colGUID.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colGUID.AppearanceHeader.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.colGUID.Caption = "GUID";
            this.colGUID.FieldName = "GUID";
            this.colGUID.Name = "colGUID";
            this.colGUID.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Count, "GUID", "条数:{0}")});
            this.colGUID.Width = 100;
            // 
            // colColorID
            // 
            this.colColorID.AppearanceHeader.Options.UseTextOptions = true;
            this.colColorID.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colColorID.AppearanceHeader.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.colColorID.Caption = "色号";
            this.colColorID.FieldName = "ColorID";
            this.colColorID.Name = "colColorID";
            this.colColorID.Visible = true;
            this.colColorID.VisibleIndex = 1;
            this.colColorID.Width = 82;
            // 
            // colColorName
            // 
            this.colColorName.AppearanceHeader.Options.UseTextOptions = true;
            this.colColorName.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colColorName.AppearanceHeader.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.colColorName.Caption = "色别";
            this.colColorName.FieldName = "ColorName";
            this.colColorName.Name = "colColorName";
            this.colColorName.Visible = true;
            this.colColorName.VisibleIndex = 2;
            this.colColorName.Width = 83;
            // 
            // colWTYunRanJi
            // 
            this.colWTYunRanJi.AppearanceHeader.Options.UseTextOptions = true;
            this.colWTYunRanJi.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colWTYunRanJi.AppearanceHeader.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.colWTYunRanJi.Caption = "均染剂";
            this.colWTYunRanJi.FieldName = "WTYunRanJi";
            this.colWTYunRanJi.Name = "colWTYunRanJi";
            this.colWTYunRanJi.Visible = true;
            this.colWTYunRanJi.VisibleIndex = 3;
            this.colWTYunRanJi.Width = 83;
            // 
            // colWTBingCuSuan
            // 
            this.colWTBingCuSuan.AppearanceHeader.Options.UseTextOptions = true;
            this.colWTBingCuSuan.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colWTBingCuSuan.AppearanceHeader.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.colWTBingCuSuan.Caption = "冰醋酸";
            this.colWTBingCuSuan.FieldName = "WTBingCuSuan";
            this.colWTBingCuSuan.Name = "colWTBingCuSuan";
            this.colWTBingCuSuan.Visible = true;
            this.colWTBingCuSuan.VisibleIndex = 4;
            this.colWTBingCuSuan.Width = 85;
            // 
            // colWTXiuBuJi
            // 
            this.colWTXiuBuJi.AppearanceHeader.Options.UseTextOptions = true;
            this.colWTXiuBuJi.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colWTXiuBuJi.AppearanceHeader.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.colWTXiuBuJi.Caption = "修补剂";
            this.colWTXiuBuJi.FieldName = "WTXiuBuJi";
            this.colWTXiuBuJi.Name = "colWTXiuBuJi";
            this.colWTXiuBuJi.Visible = true;
            this.colWTXiuBuJi.VisibleIndex = 5;
            this.colWTXiuBuJi.Width = 88;
            // 
            // colWT209
            // 
            this.colWT209.AppearanceHeader.Options.UseTextOptions = true;
            this.colWT209.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colWT209.AppearanceHeader.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.colWT209.Caption = "209";
            this.colWT209.FieldName = "WT209";
            this.colWT209.Name = "colWT209";
            this.colWT209.Visible = true;
            this.colWT209.VisibleIndex = 6;
            this.colWT209.Width = 81;
            // 
            // colWTBaoXianFen
            // 
            this.colWTBaoXianFen.AppearanceHeader.Options.UseTextOptions = true;
            this.colWTBaoXianFen.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colWTBaoXianFen.AppearanceHeader.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.colWTBaoXianFen.Caption = "保险粉";
            this.colWTBaoXianFen.FieldName = "WTBaoXianFen";
            this.colWTBaoXianFen.Name = "colWTBaoXianFen";
            this.colWTBaoXianFen.Visible = true;
            this.colWTBaoXianFen.VisibleIndex = 7;
            this.colWTBaoXianFen.Width = 92;
            // 
            // colWTYeJian
            // 
            this.colWTYeJian.AppearanceHeader.Options.UseTextOptions = true;
            this.colWTYeJian.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colWTYeJian.AppearanceHeader.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.colWTYeJian.Caption = "液碱";
            this.colWTYeJian.FieldName = "WTYeJian";
            this.colWTYeJian.Name = "colWTYeJian";
            this.colWTYeJian.Visible = true;
            this.colWTYeJian.VisibleIndex = 8;
            this.colWTYeJian.Width = 89;
            // 
            // colRemark
            // 
            this.colRemark.AppearanceHeader.Options.UseTextOptions = true;
            this.colRemark.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colRemark.AppearanceHeader.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.colRemark.Caption = "备注";
            this.colRemark.ColumnEdit = this.repM_Remark;
            this.colRemark.FieldName = "Remark";
            this.colRemark.Name = "colRemark";
            this.colRemark.Visible = true;
            this.colRemark.VisibleIndex = 9;
            this.colRemark.Width = 172;
            // 
            // repM_Remark
            // 
            this.repM_Remark.Name = "repM_Remark";
            // 
            // colCreationDate
            // 
            this.colCreationDate.AppearanceHeader.Options.UseTextOptions = true;
            this.colCreationDate.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colCreationDate.AppearanceHeader.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.colCreationDate.Caption = "制单时间";
            this.colCreationDate.FieldName = "CreationDate";
            this.colCreationDate.Name = "colCreationDate";
            this.colCreationDate.Visible = true;
            this.colCreationDate.VisibleIndex = 10;
            this.colCreationDate.Width = 109;
            // 
            // colCreatedBy
            // 
            this.colCreatedBy.AppearanceHeader.Options.UseTextOptions = true;
            this.colCreatedBy.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colCreatedBy.AppearanceHeader.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.colCreatedBy.Caption = "制单人";
            this.colCreatedBy.FieldName = "CreatedBy";
            this.colCreatedBy.Name = "colCreatedBy";
            this.colCreatedBy.Visible = true;
            this.colCreatedBy.VisibleIndex = 11;
            this.colCreatedBy.Width = 92;
            // 
            // colLastUpdateDate
            // 
            this.colLastUpdateDate.AppearanceHeader.Options.UseTextOptions = true;
            this.colLastUpdateDate.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colLastUpdateDate.AppearanceHeader.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.colLastUpdateDate.Caption = "修改时间";
            this.colLastUpdateDate.FieldName = "LastUpdateDate";
            this.colLastUpdateDate.Name = "colLastUpdateDate";
            this.colLastUpdateDate.Visible = true;
            this.colLastUpdateDate.VisibleIndex = 12;
            this.colLastUpdateDate.Width = 93;
            // 
            // colLastUpdatedBy
            // 
            this.colLastUpdatedBy.AppearanceHeader.Options.UseTextOptions = true;
            this.colLastUpdatedBy.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colLastUpdatedBy.AppearanceHeader.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.colLastUpdatedBy.Caption = "修改人";
            this.colLastUpdatedBy.FieldName = "LastUpdatedBy";
            this.colLastUpdatedBy.Name = "colLastUpdatedBy";
            this.colLastUpdatedBy.Visible = true;
            this.colLastUpdatedBy.VisibleIndex = 13;
            this.colLastUpdatedBy.Width = 94;
            // 
            // colFlagApp
            // 
            this.colFlagApp.AppearanceHeader.Options.UseTextOptions = true;
            this.colFlagApp.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colFlagApp.AppearanceHeader.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.colFlagApp.Caption = "审核";
            this.colFlagApp.ColumnEdit = this.repM_FlagApp;
            this.colFlagApp.FieldName = "FlagApp";
            this.colFlagApp.Name = "colFlagApp";
            this.colFlagApp.Visible = true;
            this.colFlagApp.VisibleIndex = 0;
            this.colFlagApp.Width = 47;
            // 
            // repM_FlagApp
            // 
            this.repM_FlagApp.AutoHeight = false;
            this.repM_FlagApp.Name = "repM_FlagApp";
            // 
            // gcSummaryCustomer
            // 
            this.gcSummaryCustomer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gcSummaryCustomer.Location = new System.Drawing.Point(720, 3);
            this.gcSummaryCustomer.MainView = this.gvSummaryCustomer;
            this.gcSummaryCustomer.Name = "gcSummaryCustomer";
            this.gcSummaryCustomer.Size = new System.Drawing.Size(274, 519);
            this.gcSummaryCustomer.TabIndex = 12;
            this.gcSummaryCustomer.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvSummaryCustomer});
            // 
            // gvSummaryCustomer
            // 
            this.gvSummaryCustomer.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colCustomerName});
            this.gvSummaryCustomer.GridControl = this.gcSummaryCustomer;
            this.gvSummaryCustomer.Name = "gvSummaryCustomer";
            this.gvSummaryCustomer.OptionsView.ColumnAutoWidth = false;
            this.gvSummaryCustomer.OptionsView.ShowGroupPanel = false;
            // 
            // colCustomerName
            // 
            this.colCustomerName.AppearanceHeader.Options.UseTextOptions = true;
            this.colCustomerName.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colCustomerName.AppearanceHeader.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.colCustomerName.Caption = "客户名称";
            this.colCustomerName.FieldName = "CustomerName";
            this.colCustomerName.Name = "colCustomerName";
            this.colCustomerName.Visible = true;
            this.colCustomerName.VisibleIndex = 0;
            this.colCustomerName.Width = 220;
            // 
            // frmCustomerColor
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.ClientSize = new System.Drawing.Size(1207, 621);
            this.Name = "frmCustomerColor";
            this.Text = "染色配方管理";
            this.Load += new System.EventHandler(this.frmCustomerColor_Load);
            this.tpSummary.ResumeLayout(false);
            this.pnlSummary.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.tcBusiness)).EndInit();
            this.tcBusiness.ResumeLayout(false);
            this.tpDetail.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gcNavigator)).EndInit();
            this.gcNavigator.ResumeLayout(false);
            this.gcNavigator.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pcEditorHeaderPanel)).EndInit();
            this.pcEditorHeaderPanel.ResumeLayout(false);
            this.pcEditorHeaderPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picNote)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pcDetailEditor)).EndInit();
            this.pcDetailEditor.ResumeLayout(false);
            this.pcDetailEditor.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtWTGuSheJi.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtWTPingHuaJi.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtWTGuiYou.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtWashWaterCount.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtWashWater.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtWTPengShongJi.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtGUID.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtColorID.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtColorName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtWTYunRanJi.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtWTBingCuSuan.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtWTXiuBuJi.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtWT209.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtWTBaoXianFen.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtWTYeJian.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtRemark.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCreationDate.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCreationDate.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCreatedBy.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtLastUpdateDate.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtLastUpdateDate.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtLastUpdatedBy.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pcDetail)).EndInit();
            this.pcDetail.ResumeLayout(false);
            this.tableLayoutPanel3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gcDetail)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvDetail)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repD_DyeName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gcCustomer)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvCustomer)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repS_CustomerCode)).EndInit();
            this.tableLayoutPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pnlSearch)).EndInit();
            this.pnlSearch.ResumeLayout(false);
            this.pnlSearch.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txt_CustomerCode.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt_ColorID.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picSearch)).EndInit();
            this.tableLayoutPanel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gcSummary)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvSummary)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repM_Remark)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repM_FlagApp)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gcSummaryCustomer)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvSummaryCustomer)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
        private DevExpress.XtraEditors.PanelControl pcEditorHeaderPanel;
        private DevExpress.XtraEditors.PanelControl pcDetailEditor;
        private DevExpress.XtraEditors.LabelControl lblEditorBusinessName;
        private DevExpress.XtraEditors.LabelControl lbStateName;
        private System.Windows.Forms.Label lblHSeperator;
        private System.Windows.Forms.PictureBox picNote;
        private DevExpress.XtraEditors.TextEdit txtGUID;
        private DevExpress.XtraEditors.LabelControl lblColorID;
        private DevExpress.XtraEditors.TextEdit txtColorID; 
        private DevExpress.XtraEditors.LabelControl lblColorName;
        private DevExpress.XtraEditors.TextEdit txtColorName;
        private DevExpress.XtraEditors.LabelControl lblWTYunRanJi;
        private DevExpress.XtraEditors.TextEdit txtWTYunRanJi;
        private DevExpress.XtraEditors.LabelControl lblWTBingCuSuan;
        private DevExpress.XtraEditors.TextEdit txtWTBingCuSuan;
        private DevExpress.XtraEditors.LabelControl lblWTXiuBuJi;
        private DevExpress.XtraEditors.TextEdit txtWTXiuBuJi;
        private DevExpress.XtraEditors.LabelControl lblWT209;
        private DevExpress.XtraEditors.TextEdit txtWT209;
        private DevExpress.XtraEditors.LabelControl lblWTBaoXianFen;
        private DevExpress.XtraEditors.TextEdit txtWTBaoXianFen;
        private DevExpress.XtraEditors.LabelControl lblWTYeJian;
        private DevExpress.XtraEditors.TextEdit txtWTYeJian;
        private DevExpress.XtraEditors.LabelControl lblRemark;
        private DevExpress.XtraEditors.MemoEdit txtRemark;
        private DevExpress.XtraEditors.LabelControl lblCreationDate;
        private DevExpress.XtraEditors.DateEdit txtCreationDate;
        private DevExpress.XtraEditors.LabelControl lblCreatedBy;
        private DevExpress.XtraEditors.TextEdit txtCreatedBy;
        private DevExpress.XtraEditors.LabelControl lblLastUpdateDate;
        private DevExpress.XtraEditors.DateEdit txtLastUpdateDate;
        private DevExpress.XtraEditors.LabelControl lblLastUpdatedBy;
        private DevExpress.XtraEditors.TextEdit txtLastUpdatedBy;
        private DevExpress.XtraEditors.PanelControl pcDetail;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private DevExpress.XtraEditors.PanelControl pnlSearch;
        private DevExpress.XtraEditors.LabelControl lbl_ColorID;
        private DevExpress.XtraEditors.TextEdit txt_ColorID;
        private DevExpress.XtraEditors.LabelControl lbl_CustomerCode;
        private DevExpress.XtraEditors.SimpleButton btnEmpty;
        private DevExpress.XtraEditors.SimpleButton btnQuery;
        private System.Windows.Forms.PictureBox picSearch;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private DevExpress.XtraGrid.GridControl gcSummary;
        private DevExpress.XtraGrid.Views.Grid.GridView gvSummary;
        private DevExpress.XtraGrid.Columns.GridColumn colGUID;
        private DevExpress.XtraGrid.Columns.GridColumn colColorID;
        private DevExpress.XtraGrid.Columns.GridColumn colColorName;
        private DevExpress.XtraGrid.Columns.GridColumn colWTYunRanJi;
        private DevExpress.XtraGrid.Columns.GridColumn colWTBingCuSuan;
        private DevExpress.XtraGrid.Columns.GridColumn colWTXiuBuJi;
        private DevExpress.XtraGrid.Columns.GridColumn colWT209;
        private DevExpress.XtraGrid.Columns.GridColumn colWTBaoXianFen;
        private DevExpress.XtraGrid.Columns.GridColumn colWTYeJian;
        private DevExpress.XtraGrid.Columns.GridColumn colRemark;
        private DevExpress.XtraEditors.Repository.RepositoryItemMemoEdit repM_Remark;
        private DevExpress.XtraGrid.Columns.GridColumn colCreationDate;
        private DevExpress.XtraGrid.Columns.GridColumn colCreatedBy;
        private DevExpress.XtraGrid.Columns.GridColumn colLastUpdateDate;
        private DevExpress.XtraGrid.Columns.GridColumn colLastUpdatedBy;
        private DevExpress.XtraGrid.GridControl gcSummaryCustomer;
        private DevExpress.XtraGrid.Views.Grid.GridView gvSummaryCustomer;
        private DevExpress.XtraGrid.Columns.GridColumn colCustomerName;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel3;
        private DevExpress.XtraGrid.GridControl gcDetail;
        private DevExpress.XtraGrid.Views.Grid.GridView gvDetail;
        private DevExpress.XtraGrid.Columns.GridColumn colD_Queue;
        private DevExpress.XtraGrid.Columns.GridColumn colD_DyeName;
        private DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit repD_DyeName;
        private DevExpress.XtraGrid.Columns.GridColumn colD_WT;
        private DevExpress.XtraGrid.Columns.GridColumn colD_Remark;
        private DevExpress.XtraGrid.GridControl gcCustomer;
        private DevExpress.XtraGrid.Views.Grid.GridView gvCustomer;
        private DevExpress.XtraGrid.Columns.GridColumn colD_CustomerCode;
        private DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit repS_CustomerCode;
        private DevExpress.XtraGrid.Columns.GridColumn colD_CustomerName;
        private Library.UserControls.ucDT_CustomerEditor txt_CustomerCode;
        private Library.UserControls.ucOpacityImage ucOpacityImage1;
        private DevExpress.XtraGrid.Columns.GridColumn colFlagApp;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repM_FlagApp;
        private DevExpress.XtraEditors.LabelControl labelControl4;
        private DevExpress.XtraEditors.TextEdit txtWTGuSheJi;
        private DevExpress.XtraEditors.LabelControl labelControl5;
        private DevExpress.XtraEditors.TextEdit txtWTPingHuaJi;
        private DevExpress.XtraEditors.LabelControl labelControl6;
        private DevExpress.XtraEditors.TextEdit txtWTGuiYou;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.TextEdit txtWashWaterCount;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.TextEdit txtWashWater;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private DevExpress.XtraEditors.TextEdit txtWTPengShongJi;
    }
}
