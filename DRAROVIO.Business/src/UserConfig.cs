/*
 * Keeps per-machine UI settings in config\UserConfig.ini under the application folder, one section
 * per account. The single instance reads the file on first use of Current and writes it only when
 * Save is called.
 */
using System;
using System.IO;
using DRAROVIO.Core;

namespace DRAROVIO.Business
{
    /// <summary>
    /// 本机的用户界面设置，保存在程序目录的config\UserConfig.ini中，每个账号一节
    /// </summary>
    public class UserConfig
    {
        private static UserConfig _Current;

        public static UserConfig Current
        {
            get
            {
                if (_Current == null) _Current = new UserConfig();
                return _Current;
            }
        }

        private readonly IniFile _Ini;
        private readonly string _Section;

        private UserConfig()
        {
            string folder = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "config");
            Directory.CreateDirectory(folder);
            _Ini = new IniFile(Path.Combine(folder, "UserConfig.ini"));
            // The section is fixed at creation, so the account logged in at first use is the one
            // whose settings are read and saved; with nobody logged in, "Default" is used.
            _Section = Loginer.CurrentUser == null ? "Default" : Loginer.CurrentUser.Account;
            // Only an exact "Y" means true; a missing key defaults to "Y".
            ShowRibbonPageHeader = _Ini.IniReadValue(_Section, "ShowRibbonPageHeader", "Y") == "Y";
        }

        /// <summary>
        /// 是否显示Ribbon的页标题
        /// </summary>
        public bool ShowRibbonPageHeader { get; set; }

        public void Save()
        {
            _Ini.IniWriteValue(_Section, "ShowRibbonPageHeader", ShowRibbonPageHeader ? "Y" : "N");
        }
    }
}
