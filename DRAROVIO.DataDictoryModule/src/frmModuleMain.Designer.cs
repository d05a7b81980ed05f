namespace DRAROVIO.DataDictoryModule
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmModuleMain));
            this.menuStripMain = new System.Windows.Forms.MenuStrip();
            this.menuMainDataDictoryModule = new System.Windows.Forms.ToolStripMenuItem();
            this.menuCustomer = new System.Windows.Forms.ToolStripMenuItem();
            this.menuVat = new System.Windows.Forms.ToolStripMenuItem();
            this.menuColor = new System.Windows.Forms.ToolStripMenuItem();
            this.menuSpec = new System.Windows.Forms.ToolStripMenuItem();
            this.menuDriver = new System.Windows.Forms.ToolStripMenuItem();
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.btnCustomer = new DevExpress.XtraEditors.SimpleButton();
            this.btnVat = new DevExpress.XtraEditors.SimpleButton();
            this.btnColor = new DevExpress.XtraEditors.SimpleButton();
            this.btnSpec = new DevExpress.XtraEditors.SimpleButton();
            this.btnDriver = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.pnlContainer)).BeginInit();
            this.pnlContainer.SuspendLayout();
            this.menuStripMain.SuspendLayout();
            this.flowLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // ilReports
            // 
            this.ilReports.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("ilReports.ImageStream")));
            this.ilReports.Images.SetKeyName(0, "16_ArrayWhite.bmp");
            // 
            // pnlContainer
            // 
            this.pnlContainer.Controls.Add(this.flowLayoutPanel1);
            this.pnlContainer.Controls.Add(this.menuStripMain);
            this.pnlContainer.Controls.SetChildIndex(this.menuStripMain, 0);
            this.pnlContainer.Controls.SetChildIndex(this.lbVersion, 0);
            this.pnlContainer.Controls.SetChildIndex(this.flowLayoutPanel1, 0);
            // 
            // lbVersion
            // 
            this.lbVersion.Appearance.ForeColor = System.Drawing.Color.SteelBlue;
            this.lbVersion.Appearance.Options.UseForeColor = true;
            this.lbVersion.Appearance.Options.UseTextOptions = true;
            this.lbVersion.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            // 
            // DefaultLookAndFeel
            // 
            this.DefaultLookAndFeel.LookAndFeel.SkinName = "";
            // 
            // menuStripMain
            // 
            this.menuStripMain.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuMainDataDictoryModule});
            this.menuStripMain.Location = new System.Drawing.Point(2, 2);
            this.menuStripMain.Name = "menuStripMain";
            this.menuStripMain.Size = new System.Drawing.Size(678, 25);
            this.menuStripMain.TabIndex = 0;
            this.menuStripMain.Visible = false;
            // 
            // menuMainDataDictoryModule
            // 
            this.menuMainDataDictoryModule.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuCustomer,
            this.menuVat,
            this.menuColor,
            this.menuSpec,
            this.menuDriver});
            this.menuMainDataDictoryModule.Name = "menuMainDataDictoryModule";
            this.menuMainDataDictoryModule.Size = new System.Drawing.Size(68, 21);
            this.menuMainDataDictoryModule.Text = "基础资料";
            // 
            // menuCustomer
            // 
            this.menuCustomer.Name = "menuCustomer";
            this.menuCustomer.Size = new System.Drawing.Size(136, 22);
            this.menuCustomer.Text = "客户档案";
            this.menuCustomer.Click += new System.EventHandler(this.menuCustomer_Click);
            // 
            // menuVat
            // 
            this.menuVat.Name = "menuVat";
            this.menuVat.Size = new System.Drawing.Size(136, 22);
            this.menuVat.Text = "缸体资料";
            this.menuVat.Click += new System.EventHandler(this.menuVat_Click);
            // 
            // menuColor
            // 
            this.menuColor.Name = "menuColor";
            this.menuColor.Size = new System.Drawing.Size(136, 22);
            this.menuColor.Text = "染料管理";
            this.menuColor.Click += new System.EventHandler(this.menuColor_Click);
            // 
            // menuSpec
            // 
            this.menuSpec.Name = "menuSpec";
            this.menuSpec.Size = new System.Drawing.Size(136, 22);
            this.menuSpec.Text = "规格档案";
            this.menuSpec.Click += new System.EventHandler(this.menuSpec_Click);
            // 
            // menuDriver
            // 
            this.menuDriver.Name = "menuDriver";
            this.menuDriver.Size = new System.Drawing.Size(136, 22);
            this.menuDriver.Text = "驾驶员信息";
            this.menuDriver.Click += new System.EventHandler(this.menuDriver_Click);
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.Controls.Add(this.btnCustomer);
            this.flowLayoutPanel1.Controls.Add(this.btnVat);
            this.flowLayoutPanel1.Controls.Add(this.btnColor);
            this.flowLayoutPanel1.Controls.Add(this.btnSpec);
            this.flowLayoutPanel1.Controls.Add(this.btnDriver);
            this.flowLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flowLayoutPanel1.Location = new System.Drawing.Point(2, 2);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Padding = new System.Windows.Forms.Padding(5);
            this.flowLayoutPanel1.Size = new System.Drawing.Size(678, 374);
            this.flowLayoutPanel1.TabIndex = 165;
            // 
            // btnCustomer
            // 
            this.btnCustomer.Appearance.Options.UseTextOptions = true;
            this.btnCustomer.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.btnCustomer.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.HotFlat;
            this.btnCustomer.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.TopCenter;
            this.btnCustomer.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("btnCustomer.ImageOptions.SvgImage")));
            this.btnCustomer.Location = new System.Drawing.Point(10, 10);
            this.btnCustomer.Margin = new System.Windows.Forms.Padding(5);
            this.btnCustomer.Name = "btnCustomer";
            this.btnCustomer.Padding = new System.Windows.Forms.Padding(10);
            this.btnCustomer.Size = new System.Drawing.Size(138, 60);
            this.btnCustomer.TabIndex = 20;
            this.btnCustomer.Text = "客户档案";
            this.btnCustomer.Click += new System.EventHandler(this.menuCustomer_Click);
            // 
            // btnVat
            // 
            this.btnVat.Appearance.Options.UseTextOptions = true;
            this.btnVat.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.btnVat.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.HotFlat;
            this.btnVat.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.TopCenter;
            this.btnVat.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("btnVat.ImageOptions.SvgImage")));
            this.btnVat.Location = new System.Drawing.Point(158, 10);
            this.btnVat.Margin = new System.Windows.Forms.Padding(5);
            this.btnVat.Name = "btnVat";
            this.btnVat.Padding = new System.Windows.Forms.Padding(10);
            this.btnVat.Size = new System.Drawing.Size(138, 60);
            this.btnVat.TabIndex = 21;
            this.btnVat.Text = "缸体资料";
            this.btnVat.Click += new System.EventHandler(this.menuVat_Click);
            // 
            // btnColor
            // 
            this.btnColor.Appearance.Options.UseTextOptions = true;
            this.btnColor.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.btnColor.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.HotFlat;
            this.btnColor.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.TopCenter;
            this.btnColor.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("btnColor.ImageOptions.SvgImage")));
            this.btnColor.Location = new System.Drawing.Point(306, 10);
            this.btnColor.Margin = new System.Windows.Forms.Padding(5);
            this.btnColor.Name = "btnColor";
            this.btnColor.Padding = new System.Windows.Forms.Padding(10);
            this.btnColor.Size = new System.Drawing.Size(138, 60);
            this.btnColor.TabIndex = 22;
            this.btnColor.Text = "染料管理";
            this.btnColor.Click += new System.EventHandler(this.menuColor_Click);
            // 
            // btnSpec
            // 
            this.btnSpec.Appearance.Options.UseTextOptions = true;
            this.btnSpec.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.btnSpec.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.HotFlat;
            this.btnSpec.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.TopCenter;
            this.btnSpec.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("btnSpec.ImageOptions.SvgImage")));
            this.btnSpec.Location = new System.Drawing.Point(454, 10);
            this.btnSpec.Margin = new System.Windows.Forms.Padding(5);
            this.btnSpec.Name = "btnSpec";
            this.btnSpec.Padding = new System.Windows.Forms.Padding(10);
            this.btnSpec.Size = new System.Drawing.Size(138, 60);
            this.btnSpec.TabIndex = 23;
            this.btnSpec.Text = "规格档案";
            this.btnSpec.Click += new System.EventHandler(this.menuSpec_Click);
            // 
            // btnDriver
            // 
            this.btnDriver.Appearance.Options.UseTextOptions = true;
            this.btnDriver.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.btnDriver.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.HotFlat;
            this.btnDriver.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.TopCenter;
            this.btnDriver.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("btnDriver.ImageOptions.SvgImage")));
            this.btnDriver.Location = new System.Drawing.Point(10, 80);
            this.btnDriver.Margin = new System.Windows.Forms.Padding(5);
            this.btnDriver.Name = "btnDriver";
            this.btnDriver.Padding = new System.Windows.Forms.Padding(10);
            this.btnDriver.Size = new System.Drawing.Size(138, 60);
            this.btnDriver.TabIndex = 24;
            this.btnDriver.Text = "驾驶员信息";
            this.btnDriver.Click += new System.EventHandler(this.menuDriver_Click);
            // 
            // frmModuleMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.ClientSize = new System.Drawing.Size(682, 397);
            this.MainMenuStrip = this.menuStripMain;
            this.Name = "frmModuleMain";
            this.Text = "基础资料";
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
        private System.Windows.Forms.ToolStripMenuItem menuMainDataDictoryModule;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
        private DevExpress.XtraEditors.SimpleButton btnCustomer;
        private DevExpress.XtraEditors.SimpleButton btnVat;
        private DevExpress.XtraEditors.SimpleButton btnColor;
        private DevExpress.XtraEditors.SimpleButton btnSpec;
        private DevExpress.XtraEditors.SimpleButton btnDriver;
        private System.Windows.Forms.ToolStripMenuItem menuCustomer;
        private System.Windows.Forms.ToolStripMenuItem menuVat;
        private System.Windows.Forms.ToolStripMenuItem menuColor;
        private System.Windows.Forms.ToolStripMenuItem menuSpec;
        private System.Windows.Forms.ToolStripMenuItem menuDriver;
    }
}
