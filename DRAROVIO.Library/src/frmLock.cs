/*
 * Locks the application behind a modal screen laid over the main form and asks for the current
 * user's password before giving the main form back. ExecuteLock builds and shows the dialog. Shown
 * hides the owner, and a successful unlock shows it again and closes. The screen has two tab pages
 * with hidden headers: a lock page, left by the lock button or Ctrl+L, and a password page.
 * _IsUnlockClicked must be set before Close, because FormClosing exits the application on any
 * other close.
 */
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraTab;
using DRAROVIO.Business.BLL_Permission;
using DRAROVIO.Common;
using DRAROVIO.Core;
using DRAROVIO.Core.Common;
using DRAROVIO.Library.Properties;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DRAROVIO.Library
{
  public class frmLock : Form
  {
    /// <summary>
    /// Returned by ExecuteLock and set to true only by a successful login.
    /// </summary>
    private bool _IsLogin;
    /// <summary>
    /// Lets FormClosing tell a successful unlock apart from any other way of closing.
    /// </summary>
    private bool _IsUnlockClicked;
    private IContainer components;
    private DevExpress.XtraTab.XtraTabControl xtraTabControl1;
    private DevExpress.XtraTab.XtraTabPage xtraTabPage1;
    private DevExpress.XtraTab.XtraTabPage xtraTabPage2;
    private PanelControl panelControl1;
    private LabelControl labelControl1;
    private SimpleButton btnLock;
    private PanelControl panelControl2;
    private PictureBox pictureBox2;
    private TextEdit txtUser;
    private LabelControl labelControl2;
    private TextEdit txtPwd;
    private LabelControl labelControl33;
    private LabelControl labelControl7;
    private SimpleButton btnExitSys;
    private SimpleButton btnUnLock;

    private frmLock()
    {
      this.InitializeComponent();
    }

    private void frmLock_Load(object sender, EventArgs e)
    {
      this.xtraTabControl1.ShowTabHeader = DefaultBoolean.False;
      this.xtraTabControl1.SelectedTabPage = this.xtraTabPage1;
    }

    /// <summary>
    /// Copies the owner's icon, title, window state, size and location so the lock screen covers
    /// it. Fixes the account to the logged-in user and blocks until the dialog closes.
    /// </summary>
    public static bool ExecuteLock(Form mainForm)
    {
      frmLock frmLock = new frmLock()
      {
        Icon = mainForm.Icon,
        Text = mainForm.Text,
        WindowState = mainForm.WindowState,
        Size = mainForm.Size,
        Location = mainForm.Location,
        Owner = mainForm
      };
      frmLock.txtUser.EditValue = Loginer.CurrentUser.Account;
      frmLock.txtUser.Enabled = false;
      frmLock.ShowDialog();
      return frmLock._IsLogin;
    }

    private void btnUnLock_Click(object sender, EventArgs e)
    {
      if (!this.ValForm())
        return;
      // TryLogin receives the encrypted text, not the typed password.
      string str = KeyProvider.Default.Encrypt(this.txtPwd.Text);
      if (new bllUser().TryLogin(this.txtUser.Text, str))
      {
        this._IsUnlockClicked = true;
        this._IsLogin = true;
        // The owner was hidden in Shown, so it is shown again before this form closes.
        this.Owner.Show();
        this.Close();
      }
      else
      {
        this._IsUnlockClicked = false;
        Msg.Warning("用户账号或密码不正确！！");
        this.txtPwd.Focus();
      }
    }

    /// <summary>
    /// Both checks trim, so whitespace-only entries fail, yet the untrimmed password is what gets
    /// encrypted.
    /// </summary>
    private bool ValForm()
    {
      if (string.IsNullOrEmpty(this.txtUser.Text.Trim()))
      {
        Msg.Warning("请输入登录帐号！");
        this.txtUser.Focus();
        return false;
      }
      if (!string.IsNullOrEmpty(this.txtPwd.Text.Trim()))
        return true;
      Msg.Warning("请输入密码！");
      this.txtPwd.Focus();
      return false;
    }

    private void btnExitSys_Click(object sender, EventArgs e)
    {
      Application.Exit();
    }

    private void btnLock_Click(object sender, EventArgs e)
    {
      this.xtraTabControl1.SelectedTabPage = this.xtraTabPage2;
    }

    private void frmLock_KeyDown(object sender, KeyEventArgs e)
    {
      // KeyPreview is on, so Ctrl+L reaches the form whichever control has focus. It acts only
      // while the lock page is showing.
      if (!e.Control || e.KeyCode != Keys.L || this.xtraTabControl1.SelectedTabPage != this.xtraTabPage1)
        return;
      this.xtraTabControl1.SelectedTabPage = this.xtraTabPage2;
    }

    private void frmLock_Shown(object sender, EventArgs e)
    {
      this.Owner.Hide();
    }

    private void frmLock_FormClosing(object sender, FormClosingEventArgs e)
    {
      // Any close without a successful unlock ends the application.
      if (this._IsUnlockClicked)
        return;
      Application.Exit();
    }

    protected override void Dispose(bool disposing)
    {
      if (disposing && this.components != null)
        this.components.Dispose();
      base.Dispose(disposing);
    }

    private void InitializeComponent()
    {
      this.xtraTabControl1 = new DevExpress.XtraTab.XtraTabControl();
      this.xtraTabPage1 = new DevExpress.XtraTab.XtraTabPage();
      this.panelControl1 = new DevExpress.XtraEditors.PanelControl();
      this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
      this.btnLock = new DevExpress.XtraEditors.SimpleButton();
      this.xtraTabPage2 = new DevExpress.XtraTab.XtraTabPage();
      this.panelControl2 = new DevExpress.XtraEditors.PanelControl();
      this.btnExitSys = new DevExpress.XtraEditors.SimpleButton();
      this.btnUnLock = new DevExpress.XtraEditors.SimpleButton();
      this.txtUser = new DevExpress.XtraEditors.TextEdit();
      this.pictureBox2 = new System.Windows.Forms.PictureBox();
      this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
      this.labelControl7 = new DevExpress.XtraEditors.LabelControl();
      this.txtPwd = new DevExpress.XtraEditors.TextEdit();
      this.labelControl33 = new DevExpress.XtraEditors.LabelControl();
      Label label1 = new Label();
      Label label2 = new Label();
      ((ISupportInitialize) this.xtraTabControl1).BeginInit();
      this.xtraTabControl1.SuspendLayout();
      this.xtraTabPage1.SuspendLayout();
      ((ISupportInitialize) this.panelControl1).BeginInit();
      this.panelControl1.SuspendLayout();
      this.xtraTabPage2.SuspendLayout();
      ((ISupportInitialize) this.panelControl2).BeginInit();
      this.panelControl2.SuspendLayout();
      this.txtUser.Properties.BeginInit();
      ((ISupportInitialize) this.pictureBox2).BeginInit();
      this.txtPwd.Properties.BeginInit();
      this.SuspendLayout();
      label1.AutoSize = true;
      label1.Font = new Font("宋体", 10f, FontStyle.Regular, GraphicsUnit.Point, 134);
      label1.ForeColor = Color.Red;
      label1.Location = new Point(261, 108);
      label1.Name = "label4";
      label1.Size = new Size(14, 14);
      label1.TabIndex = 337;
      label1.Text = "*";
      label2.AutoSize = true;
      label2.Font = new Font("宋体", 10f, FontStyle.Regular, GraphicsUnit.Point, 134);
      label2.ForeColor = Color.Red;
      label2.Location = new Point(261, 73);
      label2.Name = "label2";
      label2.Size = new Size(14, 14);
      label2.TabIndex = 336;
      label2.Text = "*";
      this.xtraTabControl1.Dock = DockStyle.Fill;
      this.xtraTabControl1.Location = new Point(0, 0);
      this.xtraTabControl1.Name = "xtraTabControl1";
      this.xtraTabControl1.SelectedTabPage = this.xtraTabPage1;
      this.xtraTabControl1.Size = new Size(773, 451);
      this.xtraTabControl1.TabIndex = 0;
      this.xtraTabControl1.TabPages.AddRange(new XtraTabPage[2]
      {
        this.xtraTabPage1,
        this.xtraTabPage2
      });
      this.xtraTabPage1.Controls.Add(this.panelControl1);
      this.xtraTabPage1.Name = "xtraTabPage1";
      this.xtraTabPage1.Size = new Size(767, 422);
      this.xtraTabPage1.Text = "xtraTabPage1";
      this.panelControl1.Anchor = AnchorStyles.None;
      this.panelControl1.BorderStyle = BorderStyles.NoBorder;
      this.panelControl1.Controls.Add(this.labelControl1);
      this.panelControl1.Controls.Add(this.btnLock);
      this.panelControl1.Location = new Point(258, 117);
      this.panelControl1.Name = "panelControl1";
      this.panelControl1.Size = new Size(242, 194);
      this.panelControl1.TabIndex = 2;
      this.labelControl1.Location = new Point(43, 163);
      this.labelControl1.Name = "labelControl1";
      this.labelControl1.Size = new Size(159, 14);
      this.labelControl1.TabIndex = 2;
      this.labelControl1.Text = "点击按钮或按 “Ctrl+L”解除锁定";
      this.btnLock.BackgroundImageLayout = ImageLayout.None;
      this.btnLock.ButtonStyle = BorderStyles.HotFlat;
      this.btnLock.Image = Resources.Lock1;
      this.btnLock.Location = new Point(57, 17);
      this.btnLock.Name = "btnLock";
      this.btnLock.Size = new Size(135, 132);
      this.btnLock.TabIndex = 1;
      this.btnLock.Click += new EventHandler(this.btnLock_Click);
      this.xtraTabPage2.Controls.Add(this.panelControl2);
      this.xtraTabPage2.Name = "xtraTabPage2";
      this.xtraTabPage2.Size = new Size(767, 422);
      this.xtraTabPage2.Text = "xtraTabPage2";
      this.panelControl2.Anchor = AnchorStyles.None;
      this.panelControl2.BorderStyle = BorderStyles.UltraFlat;
      this.panelControl2.Controls.Add(this.btnExitSys);
      this.panelControl2.Controls.Add(this.btnUnLock);
      this.panelControl2.Controls.Add(this.txtUser);
      this.panelControl2.Controls.Add(label1);
      this.panelControl2.Controls.Add(this.pictureBox2);
      this.panelControl2.Controls.Add(label2);
      this.panelControl2.Controls.Add(this.labelControl2);
      this.panelControl2.Controls.Add(this.labelControl7);
      this.panelControl2.Controls.Add(this.txtPwd);
      this.panelControl2.Controls.Add(this.labelControl33);
      this.panelControl2.Location = new Point(227, 108);
      this.panelControl2.Name = "panelControl2";
      this.panelControl2.Size = new Size(317, 195);
      this.panelControl2.TabIndex = 347;
      this.btnExitSys.Image = Resources._16_Close;
      this.btnExitSys.Location = new Point(175, 137);
      this.btnExitSys.Name = "btnExitSys";
      this.btnExitSys.Size = new Size(79, 30);
      this.btnExitSys.TabIndex = 347;
      this.btnExitSys.Text = "退出系统";
      this.btnExitSys.Click += new EventHandler(this.btnExitSys_Click);
      this.btnUnLock.Image = Resources._14;
      this.btnUnLock.Location = new Point(91, 137);
      this.btnUnLock.Name = "btnUnLock";
      this.btnUnLock.Size = new Size(79, 30);
      this.btnUnLock.TabIndex = 347;
      this.btnUnLock.Text = "解除锁定";
      this.btnUnLock.Click += new EventHandler(this.btnUnLock_Click);
      this.txtUser.Location = new Point(92, 67);
      this.txtUser.Name = "txtUser";
      this.txtUser.Properties.Appearance.Font = new Font("Tahoma", 10f);
      this.txtUser.Properties.Appearance.Options.UseFont = true;
      this.txtUser.Size = new Size(163, 22);
      this.txtUser.TabIndex = 0;
      this.pictureBox2.Image = Resources._2009011340768021;
      this.pictureBox2.Location = new Point(56, 29);
      this.pictureBox2.Name = "pictureBox2";
      this.pictureBox2.Size = new Size(24, 24);
      this.pictureBox2.SizeMode = PictureBoxSizeMode.AutoSize;
      this.pictureBox2.TabIndex = 344;
      this.pictureBox2.TabStop = false;
      this.labelControl2.Appearance.Font = new Font("Tahoma", 10f);
      this.labelControl2.Location = new Point(55, 102);
      this.labelControl2.Name = "labelControl2";
      this.labelControl2.Size = new Size(33, 17);
      this.labelControl2.TabIndex = 2;
      this.labelControl2.Text = "密码:";
      this.labelControl7.Appearance.Font = new Font("Tahoma", 10f, FontStyle.Regular, GraphicsUnit.Point, 0);
      this.labelControl7.Location = new Point(94, 34);
      this.labelControl7.Name = "labelControl7";
      this.labelControl7.Size = new Size(140, 17);
      this.labelControl7.TabIndex = 346;
      this.labelControl7.Text = "请输入登录帐号及密码";
      this.txtPwd.Location = new Point(92, 98);
      this.txtPwd.Name = "txtPwd";
      this.txtPwd.Properties.Appearance.Font = new Font("Tahoma", 10f);
      this.txtPwd.Properties.Appearance.Options.UseFont = true;
      this.txtPwd.Properties.PasswordChar = '*';
      this.txtPwd.Size = new Size(163, 22);
      this.txtPwd.TabIndex = 1;
      this.labelControl33.Appearance.Font = new Font("Tahoma", 10f);
      this.labelControl33.Location = new Point(27, 72);
      this.labelControl33.Name = "labelControl33";
      this.labelControl33.Size = new Size(61, 17);
      this.labelControl33.TabIndex = 327;
      this.labelControl33.Text = "登录帐号:";
      this.AutoScaleDimensions = new SizeF(6f, 12f);
      this.AutoScaleMode = AutoScaleMode.Font;
      this.ClientSize = new Size(773, 451);
      this.ControlBox = false;
      this.Controls.Add(this.xtraTabControl1);
      this.KeyPreview = true;
      this.Name = nameof (frmLock);
      this.Text = nameof (frmLock);
      this.FormClosing += new FormClosingEventHandler(this.frmLock_FormClosing);
      this.Load += new EventHandler(this.frmLock_Load);
      this.Shown += new EventHandler(this.frmLock_Shown);
      this.KeyDown += new KeyEventHandler(this.frmLock_KeyDown);
      ((ISupportInitialize) this.xtraTabControl1).EndInit();
      this.xtraTabControl1.ResumeLayout(false);
      this.xtraTabPage1.ResumeLayout(false);
      ((ISupportInitialize) this.panelControl1).EndInit();
      this.panelControl1.ResumeLayout(false);
      this.panelControl1.PerformLayout();
      this.xtraTabPage2.ResumeLayout(false);
      ((ISupportInitialize) this.panelControl2).EndInit();
      this.panelControl2.ResumeLayout(false);
      this.panelControl2.PerformLayout();
      this.txtUser.Properties.EndInit();
      ((ISupportInitialize) this.pictureBox2).EndInit();
      this.txtPwd.Properties.EndInit();
      this.ResumeLayout(false);
    }
  }
}
