namespace DRAROVIO.SystemModule
{
    partial class frmBroadcast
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
            this.txtMessage = new DevExpress.XtraEditors.MemoEdit();
            this.pnlAccount = new DevExpress.XtraEditors.PanelControl();
            this.lblAccount = new DevExpress.XtraEditors.LabelControl();
            this.txtAccount = new DevExpress.XtraEditors.TextEdit();
            this.gcBroadcast = new DevExpress.XtraGrid.GridControl();
            this.gvBroadcast = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colMessage = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colMessageType = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colPublishDate = new DevExpress.XtraGrid.Columns.GridColumn();
            ((System.ComponentModel.ISupportInitialize)(this.txtMessage.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pnlAccount)).BeginInit();
            this.pnlAccount.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtAccount.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gcBroadcast)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvBroadcast)).BeginInit();
            this.SuspendLayout();
            // 
            // txtMessage
            // 
            this.txtMessage.Dock = System.Windows.Forms.DockStyle.Top;
            this.txtMessage.Location = new System.Drawing.Point(0, 0);
            this.txtMessage.Name = "txtMessage";
            this.txtMessage.Size = new System.Drawing.Size(700, 80);
            this.txtMessage.TabIndex = 0;
            // 
            // pnlAccount
            // 
            this.pnlAccount.Controls.Add(this.lblAccount);
            this.pnlAccount.Controls.Add(this.txtAccount);
            this.pnlAccount.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlAccount.Location = new System.Drawing.Point(0, 80);
            this.pnlAccount.Name = "pnlAccount";
            this.pnlAccount.Size = new System.Drawing.Size(700, 36);
            this.pnlAccount.TabIndex = 1;
            // 
            // lblAccount
            // 
            this.lblAccount.Location = new System.Drawing.Point(20, 11);
            this.lblAccount.Name = "lblAccount";
            this.lblAccount.Size = new System.Drawing.Size(144, 14);
            this.lblAccount.TabIndex = 0;
            this.lblAccount.Text = "接收用户（发送消息时）：";
            // 
            // txtAccount
            // 
            this.txtAccount.Location = new System.Drawing.Point(175, 8);
            this.txtAccount.Name = "txtAccount";
            this.txtAccount.Size = new System.Drawing.Size(200, 20);
            this.txtAccount.TabIndex = 0;
            // 
            // gcBroadcast
            // 
            this.gcBroadcast.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gcBroadcast.Location = new System.Drawing.Point(0, 0);
            this.gcBroadcast.MainView = this.gvBroadcast;
            this.gcBroadcast.Name = "gcBroadcast";
            this.gcBroadcast.Size = new System.Drawing.Size(700, 284);
            this.gcBroadcast.TabIndex = 2;
            this.gcBroadcast.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvBroadcast});
            // 
            // gvBroadcast
            // 
            this.gvBroadcast.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colMessage,
            this.colMessageType,
            this.colPublishDate});
            this.gvBroadcast.GridControl = this.gcBroadcast;
            this.gvBroadcast.Name = "gvBroadcast";
            this.gvBroadcast.OptionsBehavior.Editable = false;
            this.gvBroadcast.OptionsView.ShowGroupPanel = false;
            // 
            // colMessage
            // 
            this.colMessage.Caption = "消息内容";
            this.colMessage.FieldName = "Message";
            this.colMessage.Name = "colMessage";
            this.colMessage.Visible = true;
            this.colMessage.VisibleIndex = 0;
            this.colMessage.Width = 400;
            // 
            // colMessageType
            // 
            this.colMessageType.Caption = "消息类型";
            this.colMessageType.FieldName = "MessageType";
            this.colMessageType.Name = "colMessageType";
            this.colMessageType.Visible = true;
            this.colMessageType.VisibleIndex = 1;
            this.colMessageType.Width = 80;
            // 
            // colPublishDate
            // 
            this.colPublishDate.Caption = "发布日期";
            this.colPublishDate.FieldName = "PublishDate";
            this.colPublishDate.Name = "colPublishDate";
            this.colPublishDate.DisplayFormat.FormatString = "yyyy-MM-dd HH:mm:ss";
            this.colPublishDate.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.colPublishDate.Visible = true;
            this.colPublishDate.VisibleIndex = 2;
            this.colPublishDate.Width = 140;
            // 
            // frmBroadcast
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.ClientSize = new System.Drawing.Size(700, 400);
            this.Controls.Add(this.gcBroadcast);
            this.Controls.Add(this.pnlAccount);
            this.Controls.Add(this.txtMessage);
            this.Name = "frmBroadcast";
            this.Text = "发送消息";
            this.Load += new System.EventHandler(this.frmBroadcast_Load);
            ((System.ComponentModel.ISupportInitialize)(this.txtMessage.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pnlAccount)).EndInit();
            this.pnlAccount.ResumeLayout(false);
            this.pnlAccount.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtAccount.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gcBroadcast)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvBroadcast)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraEditors.MemoEdit txtMessage;
        private DevExpress.XtraEditors.PanelControl pnlAccount;
        private DevExpress.XtraEditors.LabelControl lblAccount;
        private DevExpress.XtraEditors.TextEdit txtAccount;
        private DevExpress.XtraGrid.GridControl gcBroadcast;
        private DevExpress.XtraGrid.Views.Grid.GridView gvBroadcast;
        private DevExpress.XtraGrid.Columns.GridColumn colMessage;
        private DevExpress.XtraGrid.Columns.GridColumn colMessageType;
        private DevExpress.XtraGrid.Columns.GridColumn colPublishDate;
    }
}
