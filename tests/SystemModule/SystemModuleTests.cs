/*
 * UI-level tests for the system forms, run against the seeded database. Each test logs in through
 * Login and opens a form through Open the way its menu would. It fills the form's controls with
 * Set and Field and runs toolbar methods inside Do, then checks the message texts Do returns.
 * Dialogs that a button shows modally are worked by Modal. Every test puts back the rows, options
 * or rules it changed in a finally block, because the tests share one session and one database.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Grid;
using DRAROVIO.Business;
using DRAROVIO.Business.BLL_Permission;
using DRAROVIO.Common;
using DRAROVIO.Core;
using DRAROVIO.Core.Common;
using DRAROVIO.DataAccess;
using DRAROVIO.DB;
using DRAROVIO.Library;
using DRAROVIO.Library.CommonClass;
using DRAROVIO.Library.PermissionForms;
using DRAROVIO.Models;
using DRAROVIO.SystemModule;
using DRAROVIO.Tests.Business;
using Xunit;
using static DRAROVIO.Tests.FormDriver;

namespace DRAROVIO.Tests.SystemModule
{
    /// <summary>
    /// Tests in this collection run one after another and never alongside other collections, since
    /// they share the logged-in session, the cached system options and the numbering rule.
    /// </summary>
    [CollectionDefinition("SystemModule", DisableParallelization = true)]
    public class SystemModuleCollection { }

    /// <summary>
    /// The system forms of module 1, each opened as its menu opens it (MdiTools.OpenChildForm with
    /// the menu name) on the seeded database and worked through its toolbar methods; message boxes
    /// are answered Yes/OK. Run alone: one test logs in as another user, others change a system
    /// option and the inventory numbering rule for a moment.
    /// </summary>
    [Collection("SystemModule")]
    public class SystemModuleTests
    {
        /// <summary>Runs an action that opens a modal dialog; once the dialog shows, <paramref name="onShown"/> works it.</summary>
        private static void Modal<TForm>(Action showDialog, Action<TForm> onShown) where TForm : Form
        {
            // Guards against a second tick calling onShown again, for example a tick already
            // queued while onShown is still clicking through the dialog.
            bool handled = false;
            // A Windows Forms timer ticks on the UI thread, and ShowDialog runs its own message
            // loop, so ticks keep arriving every 50 ms while showDialog blocks.
            var driver = new Timer { Interval = 50 };
            driver.Tick += (s, e) =>
            {
                // Only a visible instance counts, so a form of that type that is hidden or not yet
                // shown is passed over until a later tick.
                TForm dialog = Application.OpenForms.OfType<TForm>().FirstOrDefault(f => f.Visible);
                if (dialog == null || handled) return;
                handled = true;
                driver.Stop();
                onShown(dialog);
            };
            // The timer must be running before showDialog, because the call only returns once the
            // dialog closes; onShown therefore has to close it, such as by clicking OK, or the
            // test hangs.
            driver.Start();
            try { showDialog(); }
            finally { driver.Dispose(); }
            // If the action returned without ever showing a visible TForm, handled is still false
            // and the test fails, naming the form type.
            Assert.True(handled, typeof(TForm).Name + " was not shown");
        }

        /// <summary>The administrator's session, with the menu rights the login reads.</summary>
        private static void Login()
        {
            Session.Start();
            // A new login happens only when the current account is not admin, as after the role
            // test has logged in as its new user.
            if (Loginer.CurrentUser.Account != "admin") new LoginSystemAuth().Login(Session.Admin("admin"));
            // The rights are loaded explicitly after the login, because the menu and button checks
            // read them from SystemAuthentication.UserAuthorities.
            SystemSecurity.SystemAuthentication.UserAuthorities = new bllPermission().GetUserAuthorities("admin");
        }

        private static TForm Open<TForm>(string menu) where TForm : Form
        {
            // The menu name is passed through as the menu would pass it; the cast throws if the
            // returned form is not a TForm.
            return (TForm)MdiTools.OpenChildForm(null, typeof(TForm), menu, true);
        }

        private static string Tag()
        {
            // "N" formats the GUID as 32 hex digits with no hyphens, and the first 8 (such as
            // "3f2a9c1e") make a suffix unlikely to clash with rows left by earlier runs.
            return Guid.NewGuid().ToString("N").Substring(0, 8);
        }

        [Fact]
        public void CompanyInfoIsSavedAndReadBack()
        {
            Login();
            DataRow before = new bllCompanyInfo().GetSummaryData(true).Rows[0];
            // A row in Added state means no company record is stored yet. In that case a fresh
            // code is made and the record is deleted afterwards; otherwise the stored code is kept
            // and only the name is changed and later restored.
            bool existed = before.RowState != DataRowState.Added;
            string code = existed ? ConvertEx.ToString(before[sys_CompanyInfo.CompanyCode]) : "T" + Tag();
            object oldName = before[sys_CompanyInfo.NativeName];
            string name = "公司" + Tag();
            var form = Open<frmCompanyInfo>("menuCompanyInfo");
            try
            {
                if (!existed) Set(form, "txtCompanyCode", code);
                Set(form, "txtNativeName", name);
                Assert.Equal(new[] { "保存成功!" }, Do(() => form.DoSave(null)));
                form.Close();

                // Reopening reloads the form from the database, which shows that the save was
                // stored and not just kept in the open form.
                form = Open<frmCompanyInfo>("menuCompanyInfo");
                Assert.Equal(code, Field<BaseEdit>(form, "txtCompanyCode").EditValue);
                Assert.Equal(name, Field<BaseEdit>(form, "txtNativeName").EditValue);
                Assert.True(Field<TextEdit>(form, "txtCompanyCode").Properties.ReadOnly);
            }
            finally
            {
                form.Close();
                if (existed)
                {
                    var bll = new bllCompanyInfo();
                    // A fresh business object reloads the row so that only the old name is written
                    // back.
                    bll.GetSummaryData(true).Rows[0][sys_CompanyInfo.NativeName] = oldName;
                    bll.Update();
                }
                else BridgeFactory.CreateDataDictBridge(typeof(sys_CompanyInfo)).Delete(code);
            }
        }

        [Fact]
        public void ARolesRightsReachANewUserWhoSeesOnlyThoseMenusAndButtons()
        {
            Login();
            // One tag is shared by the role, account and password so the finally block can find
            // what to delete.
            string tag = Tag(), roleID = "R" + tag, account = "u" + tag, password = "p" + tag;
            try
            {
                // The role: the system module's document types with add and search only.
                var role = Open<frmRole>("menuItemRole");
                Set(role, "txtRoleID", roleID);
                Set(role, "txtRoleName", "角色" + tag);
                Assert.Empty(Do(() => role.DoAdd(null)));
                // Single throws if the system module node is missing or appears twice in the
                // action tree.
                TreeNode root = Field<TreeView>(role, "tvActions").Nodes.Cast<TreeNode>().Single(n => ((RoleActionNodeTag)n.Tag).MenuName == "menuMainSystemModule");
                TreeNode leaf = root.Nodes.Cast<TreeNode>().Single(n => ((RoleActionNodeTag)n.Tag).MenuName == "menuBusinessTables");
                root.Checked = true;
                // The menu checked, unchecked and checked again is granted.
                leaf.Checked = true;
                leaf.Checked = false;
                leaf.Checked = true;
                foreach (TreeNode action in leaf.Nodes)
                    action.Checked = new[] { frmBaseDataForm.ACTION_ADD, frmBaseDataForm.ACTION_SEARCH }.Contains(((ActionNodeTag)action.Tag).ActionValue);
                Assert.Equal(new[] { "保存成功! 用户重新登录后生效。" }, Do(() => role.DoSave(null)));
                role.Close();

                // The user, given the role through the role editor; a second role is added and
                // removed again, and the first one's expiry changed on the user's role list.
                var user = Open<frmUser>("menuItemUserMgr");
                Assert.Empty(Do(() => user.DoAdd(null)));
                Set(user, "txtAccount", account);
                Set(user, "txtUserName", "用户" + tag);
                Set(user, "txtPassword", password);
                foreach (string added in new[] { roleID, "admin" })
                {
                    Set(user, "txtRole", added);
                    Modal<frmUserRoleEditor>(() => Field<SimpleButton>(user, "btnAddRole").PerformClick(),
                        dialog => Field<SimpleButton>(dialog, "btnOK").PerformClick());
                }
                GridView userRoles = Field<GridView>(user, "gvUserRoles");
                userRoles.FocusedRowHandle = 1;
                Field<SimpleButton>(user, "btnRemoveRole").PerformClick();
                // Only the role made by this test remains.
                Assert.Equal(1, userRoles.RowCount);
                // The expiry is compared by day, both as grid display text and as the stored date.
                DateTime expiry = DateTime.Today.AddMonths(6);
                userRoles.FocusedRowHandle = 0;
                Modal<frmUserRoleEditor>(() => Field<SimpleButton>(user, "btnEditRole").PerformClick(), dialog =>
                {
                    Set(dialog, "txtExpireDate", expiry);
                    Field<SimpleButton>(dialog, "btnOK").PerformClick();
                });
                Assert.Equal(expiry.ToString("yyyy-MM-dd"), userRoles.GetRowCellDisplayText(0, tb_MyUserRoles.ExpireDate));
                Assert.Equal(new[] { "保存成功!" }, Do(() => user.DoSave(null)));
                user.Close();
                // Single also proves the save wrote exactly one role row for the new account.
                DataRow saved = BridgeFactory.CreateDataDictBridge(typeof(tb_MyUserRoles)).GetSummaryData().Rows.Cast<DataRow>().Single(r => ConvertEx.ToString(r[tb_MyUserRoles.Account]) == account);
                Assert.Equal(roleID, saved[tb_MyUserRoles.RoleID]);
                Assert.Equal(expiry, Convert.ToDateTime(saved[tb_MyUserRoles.ExpireDate]).Date);

                // The new user logs in as frmLogin does and sees the one menu, its button and the
                // buttons of its two actions.
                new LoginSystemAuth().Login(new LoginUser { Account = account, Password = KeyProvider.Default.Encrypt(password), DBID = Session.DataSet, DBName = "DyeingFactory_Business", IP = "127.0.0.1" });
                SystemSecurity.SystemAuthentication.UserAuthorities = new bllPermission().GetUserAuthorities(account);
                // The new user's rights must all belong to module 1.
                Assert.Equal(new[] { 1 }, SystemSecurity.SystemAuthentication.UserAuthorities.Rows.Cast<DataRow>().Select(r => ConvertEx.ToInt(r["ModuleID"])).Distinct());

                using (var module = new frmModuleMain())
                {
                    module.Show();
                    // Both the authority pass and the module's own SetSecurity run before Enabled
                    // and Visible are read.
                    SystemSecurity.SystemAuthentication.SetMenuAuthority(module.MainMenuStrip);
                    module.SetSecurity(module.MainMenuStrip);
                    // Top-level items plus their direct drop-down items; the cast assumes every
                    // one of them is a ToolStripMenuItem.
                    var menus = module.MainMenuStrip.Items.Cast<ToolStripMenuItem>().SelectMany(m => new[] { m }.Concat(m.DropDownItems.Cast<ToolStripMenuItem>()));
                    Assert.Equal(new[] { "menuMainSystemModule", "menuBusinessTables" }, menus.Where(m => m.Enabled).Select(m => m.Name));
                    var buttons = Field<FlowLayoutPanel>(module, "flowLayoutPanel1").Controls.Cast<Control>();
                    Assert.Equal(new[] { "btnBusinessTables" }, buttons.Where(b => b.Visible).Select(b => b.Name));
                }

                var tables = Open<frmBusinessTables>("menuBusinessTables");
                // _buttons holds the toolbar buttons the form built for the logged-in user's
                // rights.
                var names = Field<ButtonInfoList>(tables, "_buttons").Cast<IButtonInfo>().Select(b => b.Name).ToList();
                tables.Close();
                Assert.Contains("btnAdd", names);
                Assert.Contains("btnSearch", names);
                Assert.DoesNotContain("btnDelete", names);
                Assert.DoesNotContain("btnEdit", names);
                Assert.DoesNotContain("btnPrint", names);
            }
            finally
            {
                // The session still belongs to the new user, so admin logs in again before the
                // cleanup deletes.
                Login();
                BridgeFactory.CreateDataDictBridge(typeof(tb_MyRole)).Delete(roleID);
                new bllUser().Delete(account);
            }
        }

        [Fact]
        public void ASystemOptionChangedIsKeptAfterARestart()
        {
            Login();
            var form = Open<frmSystemOptions>("menuItemSetup");
            GridView grid = Field<GridView>(form, "gvSettings");
            // Single fails if PlaneShowDesign is missing or listed twice.
            int row = Enumerable.Range(0, grid.RowCount).Single(i => ConvertEx.ToString(grid.GetRowCellValue(i, sys_SystemSettings.ParamCode)) == "PlaneShowDesign");
            string old = ConvertEx.ToString(grid.GetRowCellValue(row, sys_SystemSettings.ParamValue));
            try
            {
                // Any value other than "Y" becomes "Y", and "Y" becomes "N".
                grid.SetRowCellValue(row, sys_SystemSettings.ParamValue, old == "Y" ? "N" : "Y");
                // Exactly one message is expected; its text is not checked.
                Assert.Single(Do(() => form.DoSave(null)));
                form.Close();
                // The settings are read again as at a new start.
                DataCacheMgr.Instance.ClearCache();
                // For example, an old value of "N" was saved as "Y", so PlaneShowDesign must now
                // be true.
                Assert.Equal(old != "Y", SystemSettings.Current.PlaneShowDesign);
            }
            finally
            {
                form.Close();
                // A new form is opened because the first one was closed, and the row is found
                // again by its code.
                form = Open<frmSystemOptions>("menuItemSetup");
                grid = Field<GridView>(form, "gvSettings");
                grid.SetRowCellValue(Enumerable.Range(0, grid.RowCount).Single(i => ConvertEx.ToString(grid.GetRowCellValue(i, sys_SystemSettings.ParamCode)) == "PlaneShowDesign"), sys_SystemSettings.ParamValue, old);
                // The result is ignored; the cache is cleared afterwards so later reads see the
                // restored value.
                Do(() => form.DoSave(null));
                form.Close();
                DataCacheMgr.Instance.ClearCache();
            }
        }

        [Fact]
        public void ABroadcastReachesTheBannerAndAMessageItsUser()
        {
            Login();
            string tag = Tag();
            var center = new bllMessageCenter();
            var form = Open<frmBroadcast>("menuSysMessage");
            try
            {
                Set(form, "txtMessage", "广播" + tag);
                Do(() => form.DoBroadcast(null));
                // What the main window shows in its status bar (frmMain.ReadSystemMessage).
                Assert.Equal("广播" + tag, center.GetBroadcastMessage());

                Set(form, "txtMessage", "消息" + tag);
                // Sending with no recipient only shows the prompt.
                Assert.Equal(new[] { "请输入接收消息的用户!" }, Do(() => form.DoSendMessage(null)));
                Set(form, "txtAccount", "admin");
                Assert.Equal(new[] { "消息已发送!" }, Do(() => form.DoSendMessage(null)));
                // Exactly one of admin's messages carries this test's text.
                Assert.Single(center.GetMessage("admin").Rows.Cast<DataRow>(), r => ConvertEx.ToString(r["Message"]) == "消息" + tag);

                // The broadcast is deleted from the form's list.
                GridView list = Field<GridView>(form, "gvBroadcast");
                list.FocusedRowHandle = Enumerable.Range(0, list.RowCount).Single(i => ConvertEx.ToString(list.GetRowCellValue(i, "Message")) == "广播" + tag);
                // The confirmation question is the only message and is answered Yes; afterwards
                // the newest broadcast must be a different one.
                Assert.Equal(new[] { "确定要删除当前广播吗?" }, Do(() => form.DoDelete(null)));
                Assert.NotEqual("广播" + tag, center.GetBroadcastMessage());
            }
            finally
            {
                form.Close();
                // These loops remove anything a failed step left behind. Messages are matched by
                // the tag at the end of their text, among the last day's messages.
                foreach (DataRow r in center.GetBroadcast().Rows)
                    if (ConvertEx.ToString(r["Message"]) == "广播" + tag) center.DeleteBroadcast(ConvertEx.ToInt(r["isid"]));
                foreach (DataRow r in center.GetMessageTopDays(1).Rows)
                    if (ConvertEx.ToString(r["Message"]).EndsWith(tag)) center.DeleteMessage(ConvertEx.ToString(r["MessageID"]));
            }
        }

        [Fact]
        public void ANumberingRuleChangedGivesTheNextDocumentItsNewNumber()
        {
            Login();
            IDatabase db = DatabaseProvider.GetDatabase(Session.DataSet);
            // The IA rule is read straight from the table before the change, and Rows[0] assumes
            // it exists. All four columns are kept, so the counter and last prefix can be put back
            // as well.
            CommandHelper read = db.CreateCommand("SELECT RuleFormat,FlagSpilitNo,CurrentValue,LastPrefix FROM sys_DocNoRule WHERE DocCode=@DocCode");
            read.AddParam("@DocCode", DbType.String, "IA", ParameterDirection.Input);
            DataRow rule = db.GetTable(read.Command).Rows[0];
            var form = Open<frmDocNoRule>("menuDocNoRule");
            string docNo = null;
            try
            {
                GridView summary = Field<GridView>(form, "gvSummary");
                // DoEdit works on the focused row of the list, so the IA row is focused first.
                summary.FocusedRowHandle = Enumerable.Range(0, summary.RowCount).Single(i => ConvertEx.ToString(summary.GetRowCellValue(i, sys_DocNoRule.DocCode)) == "IA");
                // Edited straight from the list: the items show the stored rule, only two are changed.
                form.DoEdit(null);
                Assert.Equal("<月月>", Field<Control>(form, "txxtItem2").Text);
                Set(form, "txxtItem1", "<年年>");
                Set(form, "txxtItem3", "<日日>");
                Field<CheckEdit>(form, "txtFlagSpilitNo").Checked = true;
                // The format is the items joined in order: "<年年>" + "<月月>" + "<日日>".
                Assert.Equal("<年年><月月><日日>", Field<BaseEdit>(form, "txtRuleFormat").EditValue);
                // An empty result means the save showed no message.
                Assert.Empty(Do(() => form.DoSave(null)));

                // The next stock-count document.
                var bll = new bllInventory();
                // A stock-count document is built in code rather than through its form: a customer
                // on the header and one detail line, then saved. Update returns the number it was
                // given.
                bll.GetDataByKey("-", true);
                bll.NewBusiness();
                bll.DataBindRow[tb_Inventory.CustomerCode] = "C900";
                DataTable lines = bll.CurrentBusiness.Tables[tb_InventoryDetail.__TableName];
                DataRow line = lines.NewRow();
                line[tb_InventoryDetail.WoolSpec] = "W1";
                line[tb_InventoryDetail.WT] = 2m;
                lines.Rows.Add(line);
                docNo = bll.Update(bll.CreateSaveData(bll.CurrentBusiness)).DocNo;
                // The test expects IA, six date digits from DateTime.Now in yyMMdd order, a dash
                // and counter 0001.
                Assert.Equal("IA" + DateTime.Now.ToString("yyMMdd") + "-0001", docNo);
            }
            finally
            {
                form.Close();
                // The document is deleted only if it was saved.
                if (docNo != null) new bllInventory().Delete(docNo);
                // All four stored columns are written back, so the counter and prefix return to
                // their state before the test.
                CommandHelper restore = db.CreateCommand("UPDATE sys_DocNoRule SET RuleFormat=@RuleFormat,FlagSpilitNo=@FlagSpilitNo,CurrentValue=@CurrentValue,LastPrefix=@LastPrefix WHERE DocCode=@DocCode");
                restore.AddParam("@RuleFormat", DbType.String, rule["RuleFormat"], ParameterDirection.Input);
                restore.AddParam("@FlagSpilitNo", DbType.String, rule["FlagSpilitNo"], ParameterDirection.Input);
                restore.AddParam("@CurrentValue", DbType.Int32, rule["CurrentValue"], ParameterDirection.Input);
                restore.AddParam("@LastPrefix", DbType.String, rule["LastPrefix"], ParameterDirection.Input);
                restore.AddParam("@DocCode", DbType.String, "IA", ParameterDirection.Input);
                db.ExecuteCommand(restore.Command);
            }
        }

        [Fact]
        public void ADocumentTypeIsAdded()
        {
            Login();
            // "Z" plus three upper-case hex characters, such as "Z3F2", gives a short code
            // unlikely to exist already.
            string code = "Z" + Tag().Substring(0, 3).ToUpper();
            var form = Open<frmBusinessTables>("menuBusinessTables");
            // The form's own business object is used to look up the saved row and to delete it.
            var bll = Field<bllBaseDataDict>(form, "_BLL");
            string key = null;
            try
            {
                form.DoAdd(null);
                // Until a save, the key box shows the auto-generate placeholder.
                Assert.Equal("*自动生成*", Field<BaseEdit>(form, "txtRowID").EditValue);
                Set(form, "txtDocCode", code);
                // Saving with no form name is refused with this message only.
                Assert.Equal(new[] { "单据名称不能为空!" }, Do(() => form.DoSave(null)));
                Set(form, "txtFormName", "frm" + code);
                Assert.Empty(Do(() => form.DoSave(null)));
                // A successful save returns the form to view mode.
                Assert.True(form.IsViewMode);
                DataRow saved = bll.GetSummaryData(false).Rows.Cast<DataRow>().Single(r => ConvertEx.ToString(r[sys_BusinessTables.DocCode]) == code);
                key = ConvertEx.ToString(saved[sys_BusinessTables.RowID]);
                // The stored row has a real key, not the placeholder.
                Assert.NotEqual("*自动生成*", key);
                Assert.Equal("frm" + code, saved[sys_BusinessTables.FormName]);
            }
            finally
            {
                form.Close();
                // The row is deleted only if the save got as far as giving it a key.
                if (key != null) bll.Delete(key);
            }
        }
    }
}
