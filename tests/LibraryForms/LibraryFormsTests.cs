/*
 * Drives modal dialogs from inside their own modal loops, using two Windows Forms timers that
 * RunModal starts before the blocking Execute call and disposes after it returns. Each test first
 * starts the session on the seeded database, then builds what the dialog needs. The menu editor
 * works on a DataRow shared with the permission view, so its saved result shows in that row. The
 * field mapping is checked first in the dialog and then by importing through a target that only
 * collects rows. The advanced search gets a stub that records the WHERE clause it is handed.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraTreeList;
using DRAROVIO.Business.BLL_Permission;
using DRAROVIO.Common;
using DRAROVIO.Core;
using DRAROVIO.DataAccess;
using DRAROVIO.Interfaces;
using DRAROVIO.Library;
using DRAROVIO.Library.CommonClass;
using DRAROVIO.Library.CommonForms;
using DRAROVIO.Library.PermissionForms;
using DRAROVIO.Library.UserControls;
using DRAROVIO.Models;
using DRAROVIO.Tests.Business;
using Xunit;
using static DRAROVIO.Tests.FormDriver;

namespace DRAROVIO.Tests.LibraryForms
{
    /// <summary>
    /// The Library's dialogs opened as the program opens them (modal), on data of the seeded
    /// database: the menu editor, the import field mapping and the advanced search.
    /// </summary>
    public class LibraryFormsTests
    {
        /// <summary>
        /// Opens a modal dialog; once it shows, <paramref name="onShown"/> works it. Message boxes
        /// it raises are confirmed and their captions collected.
        /// </summary>
        private static List<string> RunModal<TForm>(Action showDialog, Action<TForm> onShown) where TForm : Form
        {
            // Captions of the other modal forms that were closed while the dialog ran; they are
            // returned to the caller.
            var messages = new List<string>();
            // An exception thrown in a timer tick would not reach the test, so it is kept here and
            // rethrown once the modal loop has ended.
            Exception failure = null;
            bool handled = false;
            var closer = new Timer { Interval = 50 };
            closer.Tick += (s, e) =>
            {
                // The forms are copied to a list first, because closing a form while enumerating
                // Application.OpenForms would change the collection.
                foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
                {
                    // Only visible modal forms other than the dialog under test are closed, so the
                    // main window and the dialog itself are left open.
                    if (f is TForm || !f.Visible || f.Modal == false) continue;
                    messages.Add(f.Text);
                    f.Close();
                }
            };
            // This is a second timer because a timer does not tick again while its own tick runs a
            // message box; if onShown raises one, only the closer can still close it.
            var driver = new Timer { Interval = 50 };
            driver.Tick += (s, e) =>
            {
                TForm dialog = Application.OpenForms.OfType<TForm>().FirstOrDefault(f => f.Visible);
                if (dialog == null || handled) return;
                handled = true;
                // The timer is stopped and the flag set before onShown runs, so no later tick can
                // work the dialog a second time.
                driver.Stop();
                try { onShown(dialog); }
                catch (Exception ex) { failure = ex; }
                // The dialog is closed if onShown left it open; otherwise showDialog would never
                // return and the test would hang.
                if (!dialog.IsDisposed && dialog.Visible) dialog.Close();
            };
            closer.Start();
            driver.Start();
            // The timers are disposed even when showDialog throws, so they cannot tick into a
            // later test.
            try { showDialog(); }
            finally { closer.Dispose(); driver.Dispose(); }
            if (failure != null) throw new Exception("in the dialog: " + failure.Message, failure);
            Assert.True(handled, typeof(TForm).Name + " was not shown");
            return messages;
        }

        [Fact]
        public void MenuEditorShowsTheMenusActionsAndSavesTheUncheckedOne()
        {
            Session.Start();
            var dal = new dalPermission(Loginer.CurrentUser);
            var view = new RoleActionsView(new TreeView())
            {
                MenuData = dal.GetMenuData(),
                ActionsData = dal.GetActionData(),
                ActionCustomNameData = dal.GetFormTagName()
            };
            // A tree over the menu table is built like the permission view's, so that
            // FindNodeByKeyID can find a menu by its name. A ParentMenuName of "" marks a root.
            var tree = new TreeList { KeyFieldName = tb_MyMenu.MenuName, ParentFieldName = tb_MyMenu.ParentMenuName, RootValue = "" };
            tree.DataSource = view.MenuData;
            var node = tree.FindNodeByKeyID("menuItemUserMgr");
            DataRow menu = ((DataRowView)tree.GetDataRecordByNode(node)).Row;
            // The menu's allowed actions form a bit mask; for example 7 holds the actions whose
            // values are 1, 2 and 4.
            int actions = ConvertEx.ToInt(menu[tb_MyMenu.Actions]);
            Assert.True((actions & 2) == 2, "the seeded menu allows delete");

            bool changed = false;
            RunModal<frmEditorMenu>(() => changed = frmEditorMenu.Execute(view, UpdateType.Modify, node), dialog =>
            {
                Assert.Equal("menuItemUserMgr", Field<TextEdit>(dialog, "txtMenuName").Text);
                Assert.False(Field<LookUpEdit>(dialog, "txtModuleID").Enabled);
                Assert.True(((DataTable)Field<LookUpEdit>(dialog, "txtModuleID").Properties.DataSource).Rows.Count > 0);

                var boxes = Field<PanelControl>(dialog, "pcActions").Controls.OfType<ucCheckEdit>().ToList();
                // There is one check box for each action whose value is not 0.
                Assert.Equal(view.ActionsData.Select("ActionValue<>0").Length, boxes.Count);
                foreach (ucCheckEdit box in boxes)
                {
                    // A box is ticked only when every bit of its action's value is set in the
                    // menu's mask: with a mask of 7, the value 2 is ticked and the value 8 is not.
                    int value = ConvertEx.ToInt(((DataRow)box.Tag)[tb_MyActions.ActionValue]);
                    Assert.Equal((actions & value) == value, box.IsChecked);
                    // Ticked or not, every action can be changed.
                    Assert.True(box.Enabled);
                }
                boxes.Single(b => b.Name == "ucCheckEdit_2").IsChecked = false;
                Field<SimpleButton>(dialog, "btnOK").PerformClick();
            });
            Assert.True(changed);
            // The dialog writes into the same DataRow the test read, so clearing bit 2 shows up
            // here; a mask of 7 becomes 5.
            Assert.Equal(actions - 2, ConvertEx.ToInt(menu[tb_MyMenu.Actions]));
        }

        private class UserTarget : IImporterTarget
        {
            /// <summary>
            /// Rows reach this list rather than any table, so the test can read what the import
            /// posted.
            /// </summary>
            public readonly List<DataRow> Posted = new List<DataRow>();
            public UserTarget(DataTable schema) : base(schema) { }
            public override List<FieldMapping> GetMapping() { return null; }
            public override void ClearData() { }
            protected override bool PostImportedData(DataRow row) { Posted.Add(row); return true; }
        }

        private class Progress : IProgressBar
        {
            public void Reset() { }
            public int MaxValue { get; set; }
            public int MinValue { get; set; }
            public int Position { get; set; }
        }

        [Fact]
        public void ImportFieldMappingSuggestsTheTargetFieldsAndImportsThroughThem()
        {
            Session.Start();
            DataTable users = DatabaseProvider.SystemDatabase.GetTable("SELECT Account, UserName FROM tb_MyUser", tb_MyUser.__TableName);
            // In the copy only the Account column keeps a name the target also has; renaming
            // UserName leaves one column without a match, so the dialog has to map it by hand.
            DataTable source = users.Copy();
            source.Columns[tb_MyUser.UserName].ColumnName = "姓名";
            // Clone gives the target the table's columns but none of its rows.
            var target = new UserTarget(users.Clone());

            List<FieldMapping> mapping = null;
            RunModal<frmImporterFieldMapping>(() => mapping = frmImporterFieldMapping.Execute(source, target, null), dialog =>
            {
                GridView view = Field<GridView>(dialog, "gvFields");
                // There is one grid row per source column.
                Assert.Equal(2, view.RowCount);
                // The unmatched source column is mapped by hand in the grid.
                view.SetRowCellValue(1, "TargetField", tb_MyUser.UserName);
                Field<SimpleButton>(dialog, "btnApply").PerformClick();
            });

            // Mappings come back in the order of the source columns.
            Assert.Equal(new[] { "Account->Account", "姓名->UserName" }, mapping.Select(m => m.SourceField + "->" + m.TargetField));
            List<OperateReportItem> report = target.Import(source, mapping, new Progress());
            Assert.Equal(users.Rows.Count, target.LastImportCounter);
            Assert.All(report, r => Assert.False(r.IsError));
            Assert.Equal(users.Rows[0][tb_MyUser.UserName], target.Posted[0][tb_MyUser.UserName]);

            // Cancelled with no earlier mapping, the suggestions are not returned as applied.
            RunModal<frmImporterFieldMapping>(() => mapping = frmImporterFieldMapping.Execute(source, target, null),
                dialog => Field<SimpleButton>(dialog, "btnCancel").PerformClick());
            // Execute is called with null as the earlier mapping, so a cancel gives back null.
            Assert.Null(mapping);
        }

        private class UserSearch : ISupportAdvancedSearch
        {
            public string Where;
            public object AdvancedSearch(string where)
            {
                // The clause is recorded so the test can check the condition the dialog built.
                Where = where;
                return DatabaseProvider.SystemDatabase.GetTable("SELECT Account, UserName FROM tb_MyUser WHERE " + where, tb_MyUser.__TableName);
            }
        }

        [Fact]
        public void AdvancedSearchBuildsTheConditionAndShowsWhatTheBllFinds()
        {
            Session.Start();
            // The form is never shown; it only hosts the grid whose view the dialog reads its
            // columns from.
            var form = new Form();
            var grid = new GridControl { Dock = DockStyle.Fill };
            var view = new GridView(grid);
            grid.MainView = view;
            form.Controls.Add(grid);
            view.Columns.AddRange(new[] {
                new GridColumn { Caption = "帐号", FieldName = tb_MyUser.Account, Visible = true },
                new GridColumn { Caption = "姓名", FieldName = tb_MyUser.UserName, Visible = true } });
            // WHERE 1=0 returns no rows but keeps the columns, so the grid starts empty and any
            // row it shows afterwards comes from the search.
            grid.DataSource = DatabaseProvider.SystemDatabase.GetTable("SELECT Account, UserName FROM tb_MyUser WHERE 1=0", tb_MyUser.__TableName);
            var bll = new UserSearch();
            try
            {
                List<string> messages = RunModal<frmAdvancedSearch>(() => frmAdvancedSearch.Execute(view, bll), dialog =>
                {
                    ComboBoxEdit fields = Field<ComboBoxEdit>(dialog, "cbFields");
                    // The field list holds an empty entry followed by the captions of the grid's
                    // columns.
                    Assert.Equal(new[] { "", "帐号", "姓名" }, fields.Properties.Items.Cast<object>().Select(i => i.ToString()));
                    fields.SelectedIndex = 1;
                    ComboBoxEdit op = Field<ComboBoxEdit>(dialog, "cbOperator");
                    Assert.Equal(5, op.Properties.Items.Count);
                    // Operator 4 turns the value into a like '%value%' condition, as the assertion
                    // on bll.Where checks.
                    op.SelectedIndex = 4;
                    Field<TextEdit>(dialog, "txtValue").Text = "dmi";
                    Field<SimpleButton>(dialog, "btnSearch").PerformClick();
                });
                Assert.Contains("(Account like '%dmi%')", bll.Where);
                // The table that AdvancedSearch returned is now what the grid shows: only the
                // admin account contains "dmi".
                Assert.Equal(1, view.RowCount);
                Assert.Equal("admin", view.GetRowCellValue(0, tb_MyUser.Account));
                // The search raises exactly one modal box, which the closer closed.
                Assert.Single(messages);
            }
            finally { form.Dispose(); }
        }
    }
}
