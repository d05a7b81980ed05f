/*
 * Reads the system database settings from the ini file through SQLConfig, connects to that
 * database, selects the ADO bridge and installs the login authentication. It then shows the login
 * form and runs the main form; any exception along the way is logged and shown, and the program
 * ends.
 */
using System;
using System.Windows.Forms;
using DRAROVIO.Business;
using DRAROVIO.Business.BLL_Permission;
using DRAROVIO.Common;
using DRAROVIO.Core;
using DRAROVIO.Core.DataSetLib;
using DRAROVIO.DataAccess;
using DRAROVIO.DB;
using DRAROVIO.Library;
using DRAROVIO.Library.CommonClass;
using DRAROVIO.Library.Entry;

namespace DRAROVIO
{
    static class Program
    {
        /// <summary>
        /// 程序入口：读取数据库设置（config\db.ini），连接系统数据库，用户登录后运行主窗体
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            try
            {
                ApplicationHelper.InitLocation();

                DatabaseProvider.LoadSystemDatabase(new SQLConfig(Application.StartupPath + Globals.DEF_DB_CFG));

                BridgeFactory.BridgeType = BridgeType.ADO;
                DatabaseProvider.IsAdoDirect = BridgeFactory.IsADODirect;

                SystemSecurity.SystemAuthentication.Current = new LoginSystemAuth();

                // When Login returns false, the program ends without running any main form.
                if (!frmLogin.Login()) return;

                //注销后重新登录时主窗体换成新的窗体，继续运行新的主窗体
                Form mainForm;
                // After Application.Run returns, the loop runs again only when MdiTools.MainForm
                // now holds a different form that is not disposed. If it is null, the same form or
                // disposed, the program ends.
                do
                {
                    mainForm = MdiTools.MainForm;
                    Application.Run(mainForm);
                }
                while (MdiTools.MainForm != null && MdiTools.MainForm != mainForm && !MdiTools.MainForm.IsDisposed);
            }
            catch (Exception ex)
            {
                LogUserOperate.Write(ex);
                Msg.ShowException(ex);
            }
        }

        /// <summary>
        /// 系统数据库的设置（db.ini的[SystemDatabase]节）
        /// </summary>
        private class SQLConfig : IWriteSQLConfigValue
        {
            public SQLConfig(string iniFile)
            {
                IniFile ini = new IniFile(iniFile);
                DatabaseType = ini.IniReadValue("SystemDatabase", "DatabaseType", DRAROVIO.DB.DatabaseType.SqlServer.ToString());
                // Enum.Parse is case-sensitive and throws for a name that is not a DatabaseType
                // member; that exception reaches the catch in Main. A missing key falls back to
                // SqlServer.
                DatabaseType type = (DatabaseType)Enum.Parse(typeof(DatabaseType), DatabaseType);
                // Server, port, user and password come from the ini file, but the database name is
                // always Globals.DEF_SYSTEM_DBName.
                ConnectionString = DatabaseFactory.CreateDatabase(type, "").BuildConnectionString(
                    ini.IniReadValue("SystemDatabase", "Server"),
                    ConvertEx.ToInt(ini.IniReadValue("SystemDatabase", "Port")),
                    Globals.DEF_SYSTEM_DBName,
                    ini.IniReadValue("SystemDatabase", "User"),
                    ini.IniReadValue("SystemDatabase", "Password"));
            }

            public string DatabaseType { get; private set; }

            public string ConnectionString { get; private set; }
        }
    }
}
