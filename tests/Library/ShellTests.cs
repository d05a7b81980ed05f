using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DRAROVIO.Business.BLL_Permission;
using DRAROVIO.Common;
using DRAROVIO.Core;
using DRAROVIO.Interfaces;
using DRAROVIO.Library;
using DRAROVIO.Library.CommonClass;
using DRAROVIO.Library.Entry;
using DRAROVIO.Tests.Business;
using DevExpress.XtraTab;
using Xunit;

namespace DRAROVIO.Tests.Library
{
    /// <summary>
    /// The start as Program.Main and frmLogin run it: the system database, the login of the seeded
    /// administrator, the user's menus, then the main window with the modules ModuleManager loads.
    /// </summary>
    public class ShellTests
    {
        private class NoSplash : IMsg
        {
            public readonly List<string> Messages = new List<string>();
            public void UpdateMessage(string msg) { Messages.Add(msg); }
        }

        [Fact]
        public void LoginOpensTheMainWindowWithEveryModuleTheUserMayUse()
        {
            Session.LoadSystemDatabase();
            SystemSecurity.SystemAuthentication.Current = new LoginSystemAuth();

            // A data set the account may not use is refused after the password check.
            Exception ex = Assert.Throws<CustomException>(() => frmLogin.DoLogin("admin", "admin", "NoSuchSet", new NoSplash()));
            Assert.Contains("NoSuchSet", ex.Message);

            NoSplash splash = new NoSplash();
            Assert.True(frmLogin.DoLogin("admin", "admin", Session.DataSet, splash));
            frmMain main = Assert.IsType<frmMain>(MdiTools.MainForm);
            try
            {
                Assert.Equal(Session.DataSet, Loginer.CurrentUser.DBID);
                Assert.Contains("加载完毕.", splash.Messages);
                Assert.True(SystemSecurity.SystemAuthentication.Authorized("menuItemUserMgr"));

                // The modules beside the program that the administrator's menus reach.
                var expected = new List<string>();
                foreach (string file in Directory.GetFiles(AppDomain.CurrentDomain.BaseDirectory, "*.dll"))
                {
                    if (!Path.GetFileName(file).StartsWith("DRAROVIO", StringComparison.OrdinalIgnoreCase)) continue;
                    var entry = (AssemblyModuleEntry)Assembly.LoadFrom(file).GetCustomAttributes(typeof(AssemblyModuleEntry), false).FirstOrDefault();
                    if (entry != null && SystemSecurity.SystemAuthentication.UserAuthorities.Select("ModuleID=" + entry.ModuleID).Length > 0)
                        expected.Add(entry.ModuleName);
                }

                frmModuleContainer container = main.MdiChildren.OfType<frmModuleContainer>().Single();
                var loaded = container.xtraTabControl1.TabPages.Cast<XtraTabPage>().Where(p => p.Tag != null).ToList();
                Assert.Equal(expected.OrderBy(p => p), loaded.Select(p => p.Text).OrderBy(p => p));
                foreach (XtraTabPage page in loaded)
                {
                    IModuleBase module = Assert.IsAssignableFrom<IModuleBase>(page.Tag);
                    Assert.Same(main, ((Form)module).MdiParent);
                    // The module's menu is merged into the main menu, where the rights were applied.
                    string mainMenu = page.AccessibleDescription.Substring(page.AccessibleDescription.IndexOf(':') + 1);
                    Assert.True(main.MainMenu.Items.Find(mainMenu, false).Length == 1, mainMenu);
                }
            }
            finally
            {
                MdiTools.MainForm = null;
                main.Dispose();
            }
        }
    }
}
