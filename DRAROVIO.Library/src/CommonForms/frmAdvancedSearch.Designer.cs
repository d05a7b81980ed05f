namespace DRAROVIO.Library.CommonForms
{
	partial class frmAdvancedSearch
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

		private void InitializeComponent()
		{
			this.label2 = new System.Windows.Forms.Label();
			this.chkCloseWhenExecute = new System.Windows.Forms.CheckBox();
			this.btnSearch = new DevExpress.XtraEditors.SimpleButton();
			this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
			this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
			this.pictureBox1 = new System.Windows.Forms.PictureBox();
			this.panelControl2 = new DevExpress.XtraEditors.PanelControl();
			this.pbAlarm = new DevExpress.XtraEditors.PanelControl();
			this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
			this.label4 = new System.Windows.Forms.Label();
			this.txtFlag = new DevExpress.XtraEditors.ComboBoxEdit();
			this.txtFlag1 = new DevExpress.XtraEditors.ComboBoxEdit();
			this.cbOperator = new DevExpress.XtraEditors.ComboBoxEdit();
			this.txtValue = new DevExpress.XtraEditors.TextEdit();
			this.txtDate1 = new DevExpress.XtraEditors.DateEdit();
			this.label3 = new System.Windows.Forms.Label();
			this.txtDate = new DevExpress.XtraEditors.DateEdit();
			this.cbFields1 = new DevExpress.XtraEditors.ComboBoxEdit();
			this.rbAnd = new System.Windows.Forms.RadioButton();
			this.txtValue1 = new DevExpress.XtraEditors.TextEdit();
			this.rbOr = new System.Windows.Forms.RadioButton();
			this.cbOperator1 = new DevExpress.XtraEditors.ComboBoxEdit();
			this.label1 = new System.Windows.Forms.Label();
			this.cbFields = new DevExpress.XtraEditors.ComboBoxEdit();
			this.lbAlarm = new System.Windows.Forms.Label();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.panelControl2)).BeginInit();
			this.panelControl2.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.pbAlarm)).BeginInit();
			this.pbAlarm.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.txtFlag.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtFlag1.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.cbOperator.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtValue.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtDate1.Properties.CalendarTimeProperties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtDate1.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtDate.Properties.CalendarTimeProperties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtDate.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.cbFields1.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtValue1.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.cbOperator1.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.cbFields.Properties)).BeginInit();
			this.SuspendLayout();
			// 
			// label2
			// 
			this.label2.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.label2.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.label2.Location = new System.Drawing.Point(0, 168);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(710, 2);
			this.label2.TabIndex = 82;
			this.label2.Visible = false;
			// 
			// chkCloseWhenExecute
			// 
			this.chkCloseWhenExecute.AutoSize = true;
			this.chkCloseWhenExecute.Checked = true;
			this.chkCloseWhenExecute.CheckState = System.Windows.Forms.CheckState.Checked;
			this.chkCloseWhenExecute.Location = new System.Drawing.Point(270, 265);
			this.chkCloseWhenExecute.Name = "chkCloseWhenExecute";
			this.chkCloseWhenExecute.Size = new System.Drawing.Size(110, 18);
			this.chkCloseWhenExecute.TabIndex = 88;
			this.chkCloseWhenExecute.Text = "查询后关闭窗体";
			this.chkCloseWhenExecute.UseVisualStyleBackColor = true;
			// 
			// btnSearch
			// 
			this.btnSearch.Location = new System.Drawing.Point(393, 259);
			this.btnSearch.Name = "btnSearch";
			this.btnSearch.Size = new System.Drawing.Size(87, 30);
			this.btnSearch.TabIndex = 87;
			this.btnSearch.Text = "开始查询";
			this.btnSearch.Click += new System.EventHandler(this.btnSearch_Click);
			// 
			// labelControl2
			// 
			this.labelControl2.Location = new System.Drawing.Point(83, 32);
			this.labelControl2.Name = "labelControl2";
			this.labelControl2.Size = new System.Drawing.Size(95, 14);
			this.labelControl2.TabIndex = 86;
			this.labelControl2.Text = "Advanced Search";
			// 
			// labelControl1
			// 
			this.labelControl1.Appearance.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.labelControl1.Location = new System.Drawing.Point(83, 12);
			this.labelControl1.Name = "labelControl1";
			this.labelControl1.Size = new System.Drawing.Size(78, 14);
			this.labelControl1.TabIndex = 85;
			this.labelControl1.Text = "高级搜索功能";
			// 
			// pictureBox1
			// 
			this.pictureBox1.Image = ResImage.find50x50;
			this.pictureBox1.Location = new System.Drawing.Point(12, 3);
			this.pictureBox1.Name = "pictureBox1";
			this.pictureBox1.Size = new System.Drawing.Size(65, 52);
			this.pictureBox1.TabIndex = 84;
			this.pictureBox1.TabStop = false;
			// 
			// panelControl2
			// 
			this.panelControl2.Controls.Add(this.pbAlarm);
			this.panelControl2.Controls.Add(this.label4);
			this.panelControl2.Controls.Add(this.txtFlag);
			this.panelControl2.Controls.Add(this.txtFlag1);
			this.panelControl2.Controls.Add(this.cbOperator);
			this.panelControl2.Controls.Add(this.txtValue);
			this.panelControl2.Controls.Add(this.txtDate1);
			this.panelControl2.Controls.Add(this.label3);
			this.panelControl2.Controls.Add(this.txtDate);
			this.panelControl2.Controls.Add(this.cbFields1);
			this.panelControl2.Controls.Add(this.rbAnd);
			this.panelControl2.Controls.Add(this.txtValue1);
			this.panelControl2.Controls.Add(this.rbOr);
			this.panelControl2.Controls.Add(this.cbOperator1);
			this.panelControl2.Controls.Add(this.label1);
			this.panelControl2.Controls.Add(this.cbFields);
			this.panelControl2.Location = new System.Drawing.Point(12, 61);
			this.panelControl2.Name = "panelControl2";
			this.panelControl2.Size = new System.Drawing.Size(468, 182);
			this.panelControl2.TabIndex = 83;
			// 
			// pbAlarm
			// 
			this.pbAlarm.Controls.Add(this.labelControl3);
			this.pbAlarm.Location = new System.Drawing.Point(45, 97);
			this.pbAlarm.Name = "pbAlarm";
			this.pbAlarm.Size = new System.Drawing.Size(152, 23);
			this.pbAlarm.TabIndex = 83;
			// 
			// labelControl3
			// 
			this.labelControl3.Appearance.ForeColor = System.Drawing.Color.Red;
			this.labelControl3.Location = new System.Drawing.Point(8, 4);
			this.labelControl3.Name = "labelControl3";
			this.labelControl3.Size = new System.Drawing.Size(96, 14);
			this.labelControl3.TabIndex = 0;
			this.labelControl3.Text = "该字段不支持查询";
			// 
			// label4
			// 
			this.label4.AutoSize = true;
			this.label4.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label4.Location = new System.Drawing.Point(296, 22);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(72, 14);
			this.label4.TabIndex = 82;
			this.label4.Text = "要查找的值";
			// 
			// txtFlag
			// 
			this.txtFlag.Location = new System.Drawing.Point(201, 100);
			this.txtFlag.Name = "txtFlag";
			this.txtFlag.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.txtFlag.Properties.Items.AddRange(new object[] {
            "Y",
            "N"});
			this.txtFlag.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
			this.txtFlag.Size = new System.Drawing.Size(96, 20);
			this.txtFlag.TabIndex = 75;
			this.txtFlag.Tag = "100";
			this.txtFlag.Visible = false;
			// 
			// txtFlag1
			// 
			this.txtFlag1.Location = new System.Drawing.Point(201, 127);
			this.txtFlag1.Name = "txtFlag1";
			this.txtFlag1.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.txtFlag1.Properties.Items.AddRange(new object[] {
            "Y",
            "N"});
			this.txtFlag1.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
			this.txtFlag1.Size = new System.Drawing.Size(96, 20);
			this.txtFlag1.TabIndex = 81;
			this.txtFlag1.Tag = "100";
			this.txtFlag1.Visible = false;
			// 
			// cbOperator
			// 
			this.cbOperator.EditValue = "";
			this.cbOperator.Location = new System.Drawing.Point(201, 41);
			this.cbOperator.Name = "cbOperator";
			this.cbOperator.Properties.Appearance.Options.UseTextOptions = true;
			this.cbOperator.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			this.cbOperator.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.cbOperator.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
			this.cbOperator.Size = new System.Drawing.Size(96, 20);
			this.cbOperator.TabIndex = 53;
			// 
			// txtValue
			// 
			this.txtValue.Location = new System.Drawing.Point(299, 41);
			this.txtValue.Name = "txtValue";
			this.txtValue.Size = new System.Drawing.Size(113, 20);
			this.txtValue.TabIndex = 54;
			// 
			// txtDate1
			// 
			this.txtDate1.EditValue = null;
			this.txtDate1.Location = new System.Drawing.Point(299, 127);
			this.txtDate1.Name = "txtDate1";
			this.txtDate1.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.txtDate1.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
			this.txtDate1.Size = new System.Drawing.Size(112, 20);
			this.txtDate1.TabIndex = 80;
			this.txtDate1.Tag = "100";
			this.txtDate1.Visible = false;
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label3.Location = new System.Drawing.Point(200, 24);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(46, 14);
			this.label3.TabIndex = 55;
			this.label3.Text = "运算符";
			// 
			// txtDate
			// 
			this.txtDate.EditValue = null;
			this.txtDate.Location = new System.Drawing.Point(299, 100);
			this.txtDate.Name = "txtDate";
			this.txtDate.Properties.AllowNullInput = DevExpress.Utils.DefaultBoolean.True;
			this.txtDate.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.txtDate.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
			this.txtDate.Size = new System.Drawing.Size(112, 20);
			this.txtDate.TabIndex = 74;
			this.txtDate.Tag = "100";
			this.txtDate.Visible = false;
			// 
			// cbFields1
			// 
			this.cbFields1.Location = new System.Drawing.Point(44, 71);
			this.cbFields1.Name = "cbFields1";
			this.cbFields1.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.cbFields1.Properties.DropDownRows = 10;
			this.cbFields1.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
			this.cbFields1.Size = new System.Drawing.Size(154, 20);
			this.cbFields1.TabIndex = 66;
			this.cbFields1.SelectedIndexChanged += new System.EventHandler(this.OnSelectedIndexChanged);
			// 
			// rbAnd
			// 
			this.rbAnd.AutoSize = true;
			this.rbAnd.Checked = true;
			this.rbAnd.Location = new System.Drawing.Point(44, 128);
			this.rbAnd.Name = "rbAnd";
			this.rbAnd.Size = new System.Drawing.Size(73, 18);
			this.rbAnd.TabIndex = 57;
			this.rbAnd.TabStop = true;
			this.rbAnd.Text = "And (与)";
			this.rbAnd.UseVisualStyleBackColor = true;
			// 
			// txtValue1
			// 
			this.txtValue1.Location = new System.Drawing.Point(299, 71);
			this.txtValue1.Name = "txtValue1";
			this.txtValue1.Size = new System.Drawing.Size(113, 20);
			this.txtValue1.TabIndex = 65;
			// 
			// rbOr
			// 
			this.rbOr.AutoSize = true;
			this.rbOr.Location = new System.Drawing.Point(44, 152);
			this.rbOr.Name = "rbOr";
			this.rbOr.Size = new System.Drawing.Size(76, 18);
			this.rbOr.TabIndex = 58;
			this.rbOr.Text = "Or (或者)";
			this.rbOr.UseVisualStyleBackColor = true;
			// 
			// cbOperator1
			// 
			this.cbOperator1.EditValue = "";
			this.cbOperator1.Location = new System.Drawing.Point(201, 71);
			this.cbOperator1.Name = "cbOperator1";
			this.cbOperator1.Properties.Appearance.Options.UseTextOptions = true;
			this.cbOperator1.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			this.cbOperator1.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.cbOperator1.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
			this.cbOperator1.Size = new System.Drawing.Size(96, 20);
			this.cbOperator1.TabIndex = 64;
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label1.Location = new System.Drawing.Point(41, 22);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(59, 14);
			this.label1.TabIndex = 63;
			this.label1.Text = "查找字段";
			// 
			// cbFields
			// 
			this.cbFields.Location = new System.Drawing.Point(44, 41);
			this.cbFields.Name = "cbFields";
			this.cbFields.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.cbFields.Properties.DropDownRows = 10;
			this.cbFields.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
			this.cbFields.Size = new System.Drawing.Size(154, 20);
			this.cbFields.TabIndex = 62;
			this.cbFields.SelectedIndexChanged += new System.EventHandler(this.OnSelectedIndexChanged);
			// 
			// lbAlarm
			// 
			this.lbAlarm.AutoSize = true;
			this.lbAlarm.ForeColor = System.Drawing.Color.Red;
			this.lbAlarm.Location = new System.Drawing.Point(17, 267);
			this.lbAlarm.Name = "lbAlarm";
			this.lbAlarm.Size = new System.Drawing.Size(137, 14);
			this.lbAlarm.TabIndex = 61;
			this.lbAlarm.Text = "* 仅支持两组查询条件 *";
			this.lbAlarm.Visible = false;
			// 
			// frmAdvancedSearch
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
			this.ClientSize = new System.Drawing.Size(503, 331);
			this.Controls.Add(this.chkCloseWhenExecute);
			this.Controls.Add(this.btnSearch);
			this.Controls.Add(this.labelControl2);
			this.Controls.Add(this.labelControl1);
			this.Controls.Add(this.pictureBox1);
			this.Controls.Add(this.panelControl2);
			this.Controls.Add(this.lbAlarm);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.MaximizeBox = false;
			this.Name = "frmAdvancedSearch";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "高级搜索";
			this.Load += new System.EventHandler(this.frmAdvSearch_Load);
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.panelControl2)).EndInit();
			this.panelControl2.ResumeLayout(false);
			this.panelControl2.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.pbAlarm)).EndInit();
			this.pbAlarm.ResumeLayout(false);
			this.pbAlarm.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.txtFlag.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtFlag1.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.cbOperator.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtValue.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtDate1.Properties.CalendarTimeProperties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtDate1.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtDate.Properties.CalendarTimeProperties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtDate.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.cbFields1.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtValue1.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.cbOperator1.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.cbFields.Properties)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		private System.Windows.Forms.Label label3;
		private DevExpress.XtraEditors.TextEdit txtValue;
		private DevExpress.XtraEditors.ComboBoxEdit cbOperator;
		private System.Windows.Forms.RadioButton rbOr;
		private System.Windows.Forms.RadioButton rbAnd;
		private DevExpress.XtraEditors.ComboBoxEdit cbFields1;
		private DevExpress.XtraEditors.TextEdit txtValue1;
		private DevExpress.XtraEditors.ComboBoxEdit cbOperator1;
		private System.Windows.Forms.Label label1;
		private DevExpress.XtraEditors.ComboBoxEdit cbFields;
		private System.Windows.Forms.Label lbAlarm;
		private System.Windows.Forms.Label label2;
		private DevExpress.XtraEditors.ComboBoxEdit txtFlag1;
		private DevExpress.XtraEditors.ComboBoxEdit txtFlag;
		private DevExpress.XtraEditors.DateEdit txtDate1;
		private DevExpress.XtraEditors.DateEdit txtDate;
		private DevExpress.XtraEditors.PanelControl panelControl2;
		private System.Windows.Forms.PictureBox pictureBox1;
		private DevExpress.XtraEditors.LabelControl labelControl1;
		private DevExpress.XtraEditors.LabelControl labelControl2;
		private System.Windows.Forms.Label label4;
		private DevExpress.XtraEditors.SimpleButton btnSearch;
		private DevExpress.XtraEditors.PanelControl pbAlarm;
		private DevExpress.XtraEditors.LabelControl labelControl3;
		private System.Windows.Forms.CheckBox chkCloseWhenExecute;
	}
}
