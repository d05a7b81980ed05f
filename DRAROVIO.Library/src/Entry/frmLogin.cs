/*
 * Authenticates a user and sets up the session. Load fills the data-set lookup, and the login
 * click validates the input before calling DoLogin. DoLogin authenticates the user, loads the
 * chosen data set's database and reads the user's menu authorities. It then creates frmMain,
 * stores it in MdiTools.MainForm and initialises it, reporting each step through an IMsg. Because
 * DoLogin is public and static, it can also run without the dialog.
 */
using System;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Net;
using System.Net.NetworkInformation;
using System.Net.Sockets;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DRAROVIO.Business;
using DRAROVIO.Business.BLL_Permission;
using DRAROVIO.Common;
using DRAROVIO.Core;
using DRAROVIO.Core.Common;
using DRAROVIO.DataAccess;
using DRAROVIO.Interfaces;
using DRAROVIO.Library.CommonClass;

namespace DRAROVIO.Library.Entry
{
    /// <summary>
    /// 登录窗体：账号、密码、帐套。登录成功后加载帐套的数据库、用户的菜单权限，
    /// 再创建主窗体（MdiTools.MainForm），加载过程显示在本窗体的状态栏中。
    /// </summary>
    public class frmLogin : frmBase
    {
        private TextEdit txtUser;
        private TextEdit txtPwd;
        private LookUpEdit txtDataSet;
        private SimpleButton btnLogin;
        private SimpleButton btnCancel;
        private Label lblStatus;

        public frmLogin()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            LabelControl lblUser = new LabelControl();
            LabelControl lblPwd = new LabelControl();
            LabelControl lblDataSet = new LabelControl();
            this.txtUser = new TextEdit();
            this.txtPwd = new TextEdit();
            this.txtDataSet = new LookUpEdit();
            this.btnLogin = new SimpleButton();
            this.btnCancel = new SimpleButton();
            this.lblStatus = new Label();
            this.SuspendLayout();

            lblUser.Text = "账号:";
            lblUser.Location = new Point(40, 33);
            lblPwd.Text = "密码:";
            lblPwd.Location = new Point(40, 68);
            lblDataSet.Text = "帐套:";
            lblDataSet.Location = new Point(40, 103);

            this.txtUser.Name = "txtUser";
            this.txtUser.Location = new Point(100, 30);
            this.txtUser.Size = new Size(200, 21);
            this.txtUser.TabIndex = 0;

            this.txtPwd.Name = "txtPwd";
            this.txtPwd.Location = new Point(100, 65);
            this.txtPwd.Size = new Size(200, 21);
            this.txtPwd.Properties.PasswordChar = '*';
            this.txtPwd.TabIndex = 1;

            this.txtDataSet.Name = "txtDataSet";
            this.txtDataSet.Location = new Point(100, 100);
            this.txtDataSet.Size = new Size(200, 21);
            this.txtDataSet.TabIndex = 2;

            this.btnLogin.Name = "btnLogin";
            this.btnLogin.Text = "登录(&L)";
            this.btnLogin.Location = new Point(100, 140);
            this.btnLogin.Size = new Size(90, 27);
            this.btnLogin.TabIndex = 3;
            this.btnLogin.Click += new EventHandler(this.btnLogin_Click);

            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Text = "取消(&C)";
            this.btnCancel.Location = new Point(210, 140);
            this.btnCancel.Size = new Size(90, 27);
            this.btnCancel.TabIndex = 4;
            this.btnCancel.DialogResult = DialogResult.Cancel;

            this.lblStatus.Name = "lblStatus";
            this.lblStatus.Dock = DockStyle.Bottom;
            this.lblStatus.Height = 22;
            this.lblStatus.BorderStyle = BorderStyle.Fixed3D;

            this.Controls.AddRange(new Control[] { lblUser, lblPwd, lblDataSet, this.txtUser, this.txtPwd, this.txtDataSet, this.btnLogin, this.btnCancel, this.lblStatus });
            this.AcceptButton = this.btnLogin;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new Size(360, 210);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Name = "frmLogin";
            this.Text = "用户登录";
            this.Load += new EventHandler(this.frmLogin_Load);
            this.ResumeLayout(false);
        }

        /// <summary>
        /// 显示登录窗体。登录成功时主窗体已创建（MdiTools.MainForm），返回true。
        /// </summary>
        public static bool Login()
        {
            // The dialog returns OK only after DoLogin succeeded.
            using (frmLogin form = new frmLogin())
            {
                return form.ShowDialog() == DialogResult.OK;
            }
        }

        private void frmLogin_Load(object sender, EventArgs e)
        {
            try
            {
                //可登录的帐套
                DataTable dataSets = DatabaseProvider.SystemDatabase.GetTable("SELECT DataSetID,DataSetName FROM tb_DataSet WHERE IsVisible='Y' ORDER BY DataSetID");
                txtDataSet.Properties.DataSource = dataSets;
                txtDataSet.Properties.ValueMember = "DataSetID";
                txtDataSet.Properties.DisplayMember = "DataSetName";
                // Preselects the first visible data set; with none, the editor stays empty and the
                // click handler refuses to log in.
                if (dataSets.Rows.Count > 0) txtDataSet.EditValue = dataSets.Rows[0]["DataSetID"];
                // Prefills the account of a user who is already logged in.
                if (Loginer.CurrentUser != null) txtUser.Text = Loginer.CurrentUser.Account;
            }
            catch (Exception ex)
            {
                Msg.ShowException(ex);
            }
        }

        private void btnLogin_Click(object sender, EventArgs e)
        {
            if (txtUser.Text.Trim() == string.Empty)
            {
                Msg.Warning("请输入账号！");
                txtUser.Focus();
                return;
            }
            if (ConvertEx.ToString(txtDataSet.EditValue) == string.Empty)
            {
                Msg.Warning("请选择帐套！");
                txtDataSet.Focus();
                return;
            }

            try
            {
                // Disabled while logging in so that repeated clicks cannot start a second login;
                // the finally block re-enables it.
                btnLogin.Enabled = false;
                // The account is trimmed but the password is passed exactly as typed.
                if (DoLogin(txtUser.Text.Trim(), txtPwd.Text, ConvertEx.ToString(txtDataSet.EditValue), new LoadStatus(lblStatus)))
                {
                    this.DialogResult = DialogResult.OK;
                    this.Close();
                }
            }
            catch (Exception ex)
            {
                // Clears the progress text left by the failed step.
                lblStatus.Text = string.Empty;
                Msg.ShowException(ex);
            }
            finally
            {
                btnLogin.Enabled = true;
            }
        }

        /// <summary>
        /// 登录：认证用户，加载用户帐套的数据库及菜单权限，创建并初始化主窗体
        /// </summary>
        /// <param name="account">账号</param>
        /// <param name="password">密码（明文）</param>
        /// <param name="dataSetID">帐套</param>
        /// <param name="splash">显示加载进度</param>
        public static bool DoLogin(string account, string password, string dataSetID, IMsg splash)
        {
            splash.UpdateMessage("正在验证用户...");
            LoginUser user = new LoginUser();
            user.Account = account;
            // The typed password is encrypted with KeyProvider.Default before it goes to
            // authentication.
            user.Password = KeyProvider.Default.Encrypt(password);
            user.DBID = dataSetID;
            user.IP = GetIP();
            user.MAC = GetMAC();

            //密码和帐套的权限都对时才登录成功（dalUser.Login记录登录日志）
            if (!SystemSecurity.SystemAuthentication.Current.Login(user))
                return false;

            // Reached only after authentication succeeded. The order matters: the data set's
            // database is loaded before permissions are read and before the main form is built.
            splash.UpdateMessage("正在连接帐套数据库...");
            DatabaseProvider.LoadDatabase(dataSetID);
            // Relies on Loginer.CurrentUser being non-null once Login has returned true.
            Loginer.CurrentUser.DBName = DatabaseProvider.DataSetConfigList.GetConfig(dataSetID).DBName;

            splash.UpdateMessage("正在读取用户权限...");
            SystemSecurity.SystemAuthentication.UserAuthorities = new bllPermission().GetUserAuthorities(account);

            frmMain main = new frmMain();
            // The main form is published in MdiTools.MainForm before its interface is initialised.
            MdiTools.MainForm = main;
            main.InitUserInterface(splash);
            //用户保存的皮肤
            if (SystemSettings.Current.SkinName != string.Empty) main.SetSkin(SystemSettings.Current.SkinName);
            return true;
        }

        private static string GetIP()
        {
            try
            {
                IPAddress ip = Dns.GetHostAddresses(Dns.GetHostName()).FirstOrDefault(p => p.AddressFamily == AddressFamily.InterNetwork);
                return ip == null ? "127.0.0.1" : ip.ToString();
            }
            catch
            {
                return "127.0.0.1";
            }
        }

        private static string GetMAC()
        {
            try
            {
                // Takes the first non-loopback interface that has a hardware address and returns
                // its bytes as hex digits. An empty string is returned when none is found or the
                // enumeration fails.
                NetworkInterface nic = NetworkInterface.GetAllNetworkInterfaces().FirstOrDefault(p => p.NetworkInterfaceType != NetworkInterfaceType.Loopback && p.GetPhysicalAddress().GetAddressBytes().Length > 0);
                return nic == null ? string.Empty : nic.GetPhysicalAddress().ToString();
            }
            catch
            {
                return string.Empty;
            }
        }
    }
}
