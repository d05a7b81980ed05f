/*
 * Drives the WinForms shell end to end. frmLogin.DoLogin performs the login and leaves the main
 * window in MdiTools.MainForm, and the shell loads module pages into frmModuleContainer. The user
 * then works through the ribbon, the tabbed MDI strip and the navigator. The first test checks
 * that login logs its attempts, grants rights and loads exactly the modules whose ModuleID the
 * user's authorities list. The second test starts from FormDriver.Login and checks which ribbon
 * buttons show for the MDI child in front, then reads the about box's version. Private controls
 * are reached by field name through Field, and clicks land at points computed inside their bounds.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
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
using DevExpress.XtraBars;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraEditors;
using DevExpress.XtraNavBar;
using DevExpress.XtraTab;
using DevExpress.XtraTabbedMdi;
using DRAROVIO.Business;
using DRAROVIO.BusinessCenter;
using Xunit;
using static DRAROVIO.Tests.FormDriver;

namespace DRAROVIO.Tests.Library
{
    /// <summary>
    /// The start as Program.Main and frmLogin run it: the system database, the login of the seeded
    /// administrator, the user's menus, then the main window with the modules ModuleManager loads.
    /// </summary>
    public class ShellTests
    {
        /// <summary>
        /// Takes the place of the splash that DoLogin reports progress to, and keeps every message
        /// so the test can look for the final one.
        /// </summary>
        private class NoSplash : IMsg
        {
            public readonly List<string> Messages = new List<string>();
            public void UpdateMessage(string msg) { Messages.Add(msg); }
        }

        [Fact]
        public void LoginOpensTheMainWindowWithEveryModuleTheUserMayUse()
        {
            // The system database and the authentication object must be set up before DoLogin is
            // called.
            Session.LoadSystemDatabase();
            SystemSecurity.SystemAuthentication.Current = new LoginSystemAuth();

            // A data set the account may not use is refused after the password check, and logged so.
            Exception ex = Assert.Throws<CustomException>(() => frmLogin.DoLogin("admin", "admin", "NoSuchSet", new NoSplash()));
            Assert.Contains("NoSuchSet", ex.Message);
            // The refused attempt must not leave a current user on the set it asked for.
            // CurrentUser may still be null here.
            Assert.NotEqual("NoSuchSet", Loginer.CurrentUser == null ? null : Loginer.CurrentUser.DBID);

            NoSplash splash = new NoSplash();
            Assert.True(frmLogin.DoLogin("admin", "admin", Session.DataSet, splash));
            frmMain main = Assert.IsType<frmMain>(MdiTools.MainForm);
            try
            {
                Assert.Equal(Session.DataSet, Loginer.CurrentUser.DBID);
                // The log is sorted by isid, newest first. The two latest entries are the success
                // just now and, before it, the refusal above.
                var logins = new bllLog().QueryLoginLog("I", "admin", "", "", DateTime.MinValue, DateTime.MinValue).Rows.Cast<DataRow>().OrderBy(r => ConvertEx.ToInt(r["isid"])).Reverse();
                Assert.Equal(new[] { "登录成功", "登录失败" }, logins.Take(2).Select(r => r["LoginResult"]));
                Assert.Contains("加载完毕.", splash.Messages);
                Assert.True(SystemSecurity.SystemAuthentication.Authorized("menuItemUserMgr"));

                // The modules beside the program that the administrator's menus reach.
                var expected = new List<string>();
                // Expected modules are the DRAROVIO assemblies in the program folder that carry an
                // AssemblyModuleEntry whose ModuleID appears in the user's authorities.
                foreach (string file in Directory.GetFiles(AppDomain.CurrentDomain.BaseDirectory, "*.dll"))
                {
                    if (!Path.GetFileName(file).StartsWith("DRAROVIO", StringComparison.OrdinalIgnoreCase)) continue;
                    var entry = (AssemblyModuleEntry)Assembly.LoadFrom(file).GetCustomAttributes(typeof(AssemblyModuleEntry), false).FirstOrDefault();
                    if (entry != null && SystemSecurity.SystemAuthentication.UserAuthorities.Select("ModuleID=" + entry.ModuleID).Length > 0)
                        expected.Add(entry.ModuleName);
                }

                frmModuleContainer container = main.MdiChildren.OfType<frmModuleContainer>().Single();
                // Only pages whose Tag is set hold a loaded module, and the Tag is the module
                // itself.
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
                // MainForm is cleared before disposal, so it does not keep pointing at a disposed
                // window.
                MdiTools.MainForm = null;
                main.Dispose();
            }
        }

        /// <summary>The captions of the buttons the forms put on the main window's ribbon.</summary>
        private static List<string> Ribbon(frmMain main)
        {
            // Only groups tagged with DevRibbonRegister.GROUP_TAG hold the form's buttons, so the
            // list is empty when the child in front registers none.
            return Field<RibbonPage>(main, "ribbon_PageToolBar").Groups.Cast<RibbonPageGroup>().Where(g => ConvertEx.ToString(g.Tag) == DevRibbonRegister.GROUP_TAG)
                .SelectMany(g => g.ItemLinks.Cast<BarItemLink>()).Select(l => l.Caption).ToList();
        }

        /// <summary>Clicks the form's tab on the main window's tab strip.</summary>
        private static void ClickTab(frmMain main, Form child)
        {
            // The tabbed MDI manager's strip keeps a rectangle per tab. The click lands 10 pixels
            // in from the left edge of the child's tab, halfway down.
            Control strip = Field<Control>(Field<object>(main, "xtraTabbedMdiManager1"), "_strip");
            Rectangle tab = Field<List<KeyValuePair<object, Rectangle>>>(strip, "Tabs").Single(t => ((XtraMdiTabPage)t.Key).MdiChild == child).Value;
            MouseClick(strip, new Point(tab.X + 10, tab.Y + tab.Height / 2));
        }

        [Fact]
        public void TheMainWindowShowsTheButtonsOfTheFormInFrontAndTheModuleShownFirstIsActive()
        {
            frmMain main = FormDriver.Login();
            frmModuleContainer container = main.MdiChildren.OfType<frmModuleContainer>().Single();

            // The navigator's style is changed before any module's group was clicked.
            NavBarControl nav = Field<NavBarControl>(main, "navBarControl1");
            string shown = nav.ActiveGroup.Caption;
            Field<ToolStripMenuItem>(main, "menuNavStyleList").PerformClick();
            Assert.Equal(shown, nav.ActiveGroup.Caption);
            // The list style shows the group without a control container. Switching back to the
            // tree style gives it one again.
            Assert.Null(nav.ActiveGroup.ControlContainer);
            Field<ToolStripMenuItem>(main, "menuNavStyleTree").PerformClick();
            Assert.NotNull(nav.ActiveGroup.ControlContainer);

            // Another group clicked, then its 出库单 where it shows: the window there is this group's tree.
            NavBarGroup business = nav.Groups.Cast<NavBarGroup>().Single(g => g.Caption == "业务中心");
            // Clicks the middle of the group's caption, as the navigator draws it.
            Rectangle caption = Field<Dictionary<NavBarGroup, Rectangle>>(nav, "_captions")[business];
            MouseClick(nav, new Point(caption.X + 10, caption.Y + caption.Height / 2));
            TreeView tree = (TreeView)business.ControlContainer.Controls[0];
            Rectangle node = tree.Nodes.Cast<TreeNode>().Single(n => n.Text == "出库单").Bounds;
            Point at = tree.PointToScreen(new Point(node.X + 5, node.Y + node.Height / 2));
            Control hit = nav;
            // Walks down to the deepest visible control under the node's screen point, so the
            // click goes to whatever actually lies there.
            for (Control c; (c = hit.GetChildAtPoint(hit.PointToClient(at), GetChildAtPointSkip.Invisible)) != null; ) hit = c;
            MouseClick(hit, hit.PointToClient(at));
            BarItem help = Field<BarItem>(main, "ribbon_btnＨelp"), shortCut = Field<BarItem>(main, "ribbon_btnShortCut");
            frmSO so = Assert.IsType<frmSO>(main.ActiveMdiChild);
            Assert.Contains("新增", Ribbon(main));
            Assert.True(shortCut.Enabled);
            // Help stays clickable while frmSO is in front, and one message is expected, naming
            // the guide that cannot be found.
            Assert.Equal(new[] { "找不到帮助文件：《开发框架使用入门指南》.pdf" }, Do(() => help.PerformClick()));
            // A query form without buttons, then the module pages, in front.
            OpenByModuleButton<frmCustomerRI>(main, "btnCustomerRI");
            Assert.Empty(Ribbon(main));
            ClickTab(main, so);
            Assert.Contains("新增", Ribbon(main));
            ClickTab(main, container);
            Assert.Empty(Ribbon(main));
            // With only the module pages in front, Help and ShortCut are disabled along with the
            // buttons.
            Assert.False(help.Enabled || shortCut.Enabled);

            // The form's tab again; 除此之外全部关闭 keeps the form in front with its buttons; closing it takes them off.
            ClickTab(main, so);
            // Closes every child except the one in front, here frmSO, and keeps its buttons and
            // the two bar items enabled.
            Field<ToolStripMenuItem>(main, "menuCloseAll").PerformClick();
            Assert.Empty(main.MdiChildren.OfType<frmCustomerRI>());
            Assert.Contains("新增", Ribbon(main));
            Assert.True(help.Enabled && shortCut.Enabled);
            Field<ToolStripMenuItem>(main, "menuCloseThis").PerformClick();
            Assert.True(so.IsDisposed);
            Assert.Empty(Ribbon(main));
            Assert.False(help.Enabled || shortCut.Enabled);

            // 关于程序 shows the version the module pages show.
            XtraTabPage page = container.xtraTabControl1.TabPages.Cast<XtraTabPage>().First(p => p.Tag != null);
            // The version shown on a module page is read with its "Version " label text removed,
            // and it must not be 0.0.0.0.
            string version = Field<LabelControl>(page.Tag, "lbVersion").Text.Replace("Version ", "");
            Assert.NotEqual("0.0.0.0", version);
            string about = null;
            // A timer polls every 50 ms for a visible frmAbout. It takes the text of the box's
            // only LabelControl and closes it, and about stays null if no box is seen.
            var reader = new Timer { Interval = 50 };
            reader.Tick += (s, e) =>
            {
                Form box = Application.OpenForms.OfType<frmAbout>().FirstOrDefault(f => f.Visible);
                if (box == null) return;
                about = box.Controls.OfType<LabelControl>().Single().Text;
                box.Close();
            };
            reader.Start();
            try { Field<BarItem>(main, "ribbon_btnAbout").PerformClick(); }
            finally { reader.Dispose(); }
            Assert.Contains("版本：" + version, about);
        }
    }
}
