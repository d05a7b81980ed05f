/*
 * Drives the base-data forms of the data-dictionary module through the FormDriver helpers. Job
 * runs one scripted cycle of add, refuse, edit, delete and search for any frmBaseDataDictionary
 * subclass described by a Case. After each step it checks both the summary grid and the form's own
 * bll. Every record carries a random tag, and finally blocks delete what was made even when a
 * check fails. Login must come first, because opening a form reads the menu rights held in
 * SystemAuthentication.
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
using DRAROVIO.DataAccess;
using DRAROVIO.DataDictoryModule;
using DRAROVIO.DB;
using DRAROVIO.Library;
using DRAROVIO.Library.CommonClass;
using DRAROVIO.Models;
using DRAROVIO.Tests.Business;
using Xunit;
using static DRAROVIO.Tests.FormDriver;

namespace DRAROVIO.Tests.DataDictory
{
    /// <summary>
    /// The base-data forms of module 2, each opened as the module opens it (MdiTools.OpenChildForm
    /// with its menu) on the seeded database and worked through its toolbar methods: two records
    /// added (one numbered by the data layer, one with a typed key), a duplicate and an empty key
    /// refused, one edited, one deleted, the rest found again. Message boxes are answered Yes/OK.
    /// </summary>
    public class DataDictoryFormsTests
    {
        /// <summary>
        /// Describes one form for Job. It holds the menu used to open the form, the key and name
        /// column names (which also follow txt in the editor names), the key caption used in
        /// messages, and the expected start of a generated key. Fill sets other fields before the
        /// first save, and Fuzzy false means the search lists everything instead of filtering by
        /// the tag.
        /// </summary>
        private class Case
        {
            public string Menu, Key, Name, KeyCaption, Prefix;
            public Action<frmBaseDataDictionary> Fill;
            public bool Fuzzy = true;
        }

        private static GridView Summary(Control form)
        {
            return Field<GridView>(form, "gvSummary");
        }

        /// <summary>
        /// Reads one column of the summary grid's rows as strings; ConvertEx.ToString turns DBNull
        /// into an empty string so the arrays compare plainly.
        /// </summary>
        private static string[] Column(Control form, string field)
        {
            GridView view = Summary(form);
            return Enumerable.Range(0, view.RowCount).Select(i => ConvertEx.ToString(view.GetRowCellValue(i, field))).ToArray();
        }

        /// <summary>
        /// Focuses the first grid row whose field equals value, so that DoEdit and DoDelete act on
        /// it; the test fails if the value is not listed.
        /// </summary>
        private static void Focus(Control form, string field, string value)
        {
            int row = Array.IndexOf(Column(form, field), value);
            Assert.True(row >= 0, value + " is not listed");
            Summary(form).FocusedRowHandle = row;
        }

        /// <summary>The session of the administrator, with the menu rights the login reads.</summary>
        private static void Login()
        {
            Session.Start();
            // The forms read their menu rights from UserAuthorities, so the admin's rights are
            // loaded once the session has started.
            SystemSecurity.SystemAuthentication.UserAuthorities = new bllPermission().GetUserAuthorities("admin");
        }

        private static void Job<TForm>(Case c) where TForm : frmBaseDataDictionary
        {
            Login();
            // A fresh tag on each run keeps names and the typed key unique: the tag is T followed
            // by eight hex digits, and the typed key is Z plus the tag.
            string tag = "T" + Guid.NewGuid().ToString("N").Substring(0, 8);
            var form = (TForm)MdiTools.OpenChildForm(null, typeof(TForm), c.Menu, true);
            // The form's private _BLL is used to check what reached the database, independently of
            // the grid.
            var bll = Field<bllBaseDataDict>(form, "_BLL");
            // keyA stays null until the first save succeeds, so cleanup deletes it only if it
            // exists; keyB is known from the start.
            string keyA = null, keyB = "Z" + tag;
            try
            {
                // When the form opens, the grid lists exactly as many rows as the bll's summary
                // data.
                Assert.Equal(bll.GetSummaryData(false).Rows.Count, Summary(form).RowCount);

                // Added twice: numbered by the data layer, then with a key typed over the placeholder.
                form.DoAdd(null);
                Assert.True(form.IsAddMode);
                // A new record shows the placeholder in the key editor until the data layer
                // assigns a number on save.
                Assert.Equal("*自动生成*", Field<BaseEdit>(form, "txt" + c.Key).EditValue);
                Set(form, "txt" + c.Name, tag + "A");
                c.Fill?.Invoke(form);
                // Do returns the texts of the message boxes shown during the call, so an empty
                // result means the save raised no message.
                Assert.Empty(Do(() => form.DoSave(null)));
                Assert.True(form.IsViewMode);
                // After the save, the key editor shows the generated number, which must begin with
                // the Case's prefix; an empty prefix accepts any number.
                keyA = ConvertEx.ToString(Field<BaseEdit>(form, "txt" + c.Key).EditValue);
                Assert.StartsWith(c.Prefix, keyA);

                form.DoAdd(null);
                Set(form, "txt" + c.Key, keyB);
                Set(form, "txt" + c.Name, tag + "B");
                Assert.Empty(Do(() => form.DoSave(null)));
                // CheckNoExists returns true when the key is present, as the false result after
                // the delete confirms.
                Assert.True(bll.CheckNoExists(keyB));
                Assert.Contains(keyA, Column(form, c.Key));
                Assert.Contains(keyB, Column(form, c.Key));

                // A key that exists, then none at all: refused, nothing saved, still adding.
                form.DoAdd(null);
                Set(form, "txt" + c.Key, keyB);
                Set(form, "txt" + c.Name, tag + "C");
                // The duplicate check comes first, then the empty-key check. Each save is refused
                // with a single message built from KeyCaption.
                Assert.Equal(new[] { c.KeyCaption + "已存在，不能重复添加!" }, Do(() => form.DoSave(null)));
                Set(form, "txt" + c.Key, "");
                Assert.Equal(new[] { c.KeyCaption + "不能为空!" }, Do(() => form.DoSave(null)));
                Assert.True(form.IsAddMode);
                // Cancel goes through Do so that any question it raises is answered.
                Do(() => form.DoCancel(null));
                Assert.True(form.IsViewMode);

                // Edited: the key stays, the new name is stored.
                Focus(form, c.Key, keyA);
                form.DoEdit(null);
                // In edit mode the key editor is read-only, so an edit can change the name but
                // never the key.
                Assert.True(Field<BaseEdit>(form, "txt" + c.Key).Properties.ReadOnly);
                Set(form, "txt" + c.Name, tag + "A2");
                Assert.Empty(Do(() => form.DoSave(null)));
                // The new name is read back from the database through the bll, not from the grid.
                Assert.Equal(tag + "A2", bll.GetDataByKey(keyA).Rows[0][c.Name]);

                // Deleted after the question.
                Focus(form, c.Key, keyB);
                // Delete asks one question, answered Yes, and then the row is gone from both the
                // database and the grid.
                Assert.Equal(new[] { "确定要删除当前记录吗?" }, Do(() => form.DoDelete(null)));
                Assert.False(bll.CheckNoExists(keyB));
                Assert.DoesNotContain(keyB, Column(form, c.Key));

                // Found again by the search button (the fuzzy search by the tag where the bll has one).
                if (c.Fuzzy) Set(form, "txtContent", tag);
                // With Fuzzy, searching by the tag must return only keyA, since keyB is deleted;
                // without it the search lists every summary row.
                form.DoSearch(null);
                if (c.Fuzzy) Assert.Equal(new[] { keyA }, Column(form, c.Key));
                else Assert.Equal(bll.GetSummaryData(false).Rows.Count, Summary(form).RowCount);
                Assert.Contains(tag + "A2", Column(form, c.Name));
                Assert.DoesNotContain(keyB, Column(form, c.Key));
            }
            finally
            {
                // Cleanup goes through the bll directly, so it works whatever state the form was
                // left in, and then disposes the form.
                if (keyA != null) bll.Delete(keyA);
                bll.Delete(keyB);
                form.Dispose();
            }
        }

        [Fact]
        public void VatsAreAddedRefusedEditedDeletedAndFound()
        {
            // Vat numbers start with VA, and the search step expects the full list because Fuzzy
            // is off.
            Job<frmVat>(new Case { Menu = "menuVat", Key = dt_Vat.DocNo, Name = dt_Vat.VatID, KeyCaption = "缸体编号", Prefix = "VA", Fuzzy = false,
                Fill = f => Set(f, "txtCapacity", 150) });
        }

        [Fact]
        public void DyesAreAddedRefusedEditedDeletedAndFound()
        {
            // The empty Prefix accepts whatever number the data layer gives a dye.
            Job<frmDye>(new Case { Menu = "menuColor", Key = dt_Dye.DocNo, Name = dt_Dye.DyeName, KeyCaption = "染料编号", Prefix = "" });
        }

        [Fact]
        public void WoolSpecsAreAddedRefusedEditedDeletedAndFound()
        {
            Job<frmWoolSpec>(new Case { Menu = "menuSpec", Key = dt_WoolSpec.DocNo, Name = dt_WoolSpec.SpecName, KeyCaption = "规格编号", Prefix = "",
                Fill = f => Set(f, "txtStandWT", 25.5m) });
        }

        [Fact]
        public void DriversAreAddedRefusedEditedDeletedAndFound()
        {
            Job<frmDrivers>(new Case { Menu = "menuDriver", Key = dt_Drivers.DriverNo, Name = dt_Drivers.DriverName, KeyCaption = "驾驶员编号", Prefix = "J",
                Fill = f => Set(f, "txtPhone", "13800000000") });
        }

        /// <summary>
        /// The business database of the logged-in user, chosen by DBID; it is usable only after
        /// Login.
        /// </summary>
        private static IDatabase Business
        {
            get { return DatabaseProvider.GetDatabase(Loginer.CurrentUser.DBID); }
        }

        /// <summary>
        /// Runs SQL with string parameters given as name, value pairs, so nameValues must hold an
        /// even number of entries. scalar selects ExecuteScalar; otherwise the affected-row count
        /// is returned, boxed.
        /// </summary>
        private static object Sql(IDatabase db, string sql, bool scalar, params string[] nameValues)
        {
            CommandHelper cmd = db.CreateCommand(sql);
            for (int i = 0; i < nameValues.Length; i += 2)
                cmd.AddParam(nameValues[i], DbType.String, nameValues[i + 1], ParameterDirection.Input);
            return scalar ? db.ExecuteScalar(cmd.Command) : db.ExecuteCommand(cmd.Command);
        }

        /// <summary>
        /// The customer is saved with its wool-spec list: the line gets the customer's number and id.
        /// </summary>
        [Fact]
        public void CustomersAreAddedWithTheirWoolSpecsRefusedEditedDeletedAndFound()
        {
            // id is filled inside Fill while the customer is being added, so the finally block can
            // remove that customer's wool lines.
            string id = null;
            try
            {
                Job<frmCustomer>(new Case { Menu = "menuCustomer", Key = dt_Customer.CustomerCode, Name = dt_Customer.CustomerName, KeyCaption = "客户编号", Prefix = "C",
                    Fill = f =>
                    {
                        Set(f, "txtContactPhone", "13800000000");
                        GridView wool = Field<GridView>(f, "gvWool");
                        Assert.True(wool.OptionsBehavior.Editable);
                        wool.AddNewRow();
                        wool.SetRowCellValue(wool.FocusedRowHandle, dt_customer_wool.f_WoolSpec, "70S");
                        TypeCells(wool, dt_customer_wool.f_stand_wt, 20m);
                        // The customer's id is taken from the bll's bound row before the save; it
                        // is the value the saved wool line must carry.
                        id = ConvertEx.ToString(Field<bllBaseDataDict>(f, "_BLL").DataBinderRow[dt_Customer.f_id]);
                    } });
                // After Job, the wool line is found by that id and its spec, and its customer code
                // must be the generated one starting with C.
                Assert.StartsWith("C", ConvertEx.ToString(Sql(Business, "SELECT f_customer_code FROM dt_customer_wool WHERE f_customer_id = @Id AND f_WoolSpec = '70S'", true, "@Id", id)));
            }
            finally
            {
                // Deleting a customer leaves its wool-spec lines (the bll deletes the customer row only).
                Sql(Business, "DELETE FROM dt_customer_wool WHERE f_customer_id = @Id", false, "@Id", id);
            }
        }

        /// <summary>
        /// The mobile number is listed and edited only with the menu's own action 65536; a role with
        /// the plain base-data actions (111) sees the customers without it.
        /// </summary>
        [Fact]
        public void WithoutTheMobileRightTheNumberIsNeitherListedNorShown()
        {
            Login();
            IDatabase sys = DatabaseProvider.SystemDatabase;
            // One tag names both the throwaway account and its role, so cleanup can find both rows
            // by RoleID.
            string tag = "t" + Guid.NewGuid().ToString("N").Substring(0, 8);
            Sql(sys, "INSERT INTO tb_MyUserRoles (DataSetID, Account, RoleID) VALUES (@DataSet, @Account, @Role)", false, "@DataSet", Session.DataSet, "@Account", tag, "@Role", tag);
            Sql(sys, "INSERT INTO tb_MyRoleActions (DataSetID, RoleID, MenuName, Actions) VALUES (@DataSet, @Role, @Menu, 111)", false, "@DataSet", Session.DataSet, "@Role", tag, "@Menu", "menuCustomer");
            try
            {
                // The first pass keeps the admin rights and the second switches to the tagged
                // account. Each pass opens a fresh form so that it reads the rights in force at
                // that moment.
                foreach (bool right in new[] { true, false })
                {
                    if (!right) SystemSecurity.SystemAuthentication.UserAuthorities = new bllPermission().GetUserAuthorities(tag);
                    var form = (frmCustomer)MdiTools.OpenChildForm(null, typeof(frmCustomer), "menuCustomer", true);
                    try
                    {
                        Assert.Equal(right, form.ButtonAuthorized(frmCustomer.ACTION_VIEWMOBILE));
                        // Editing stays allowed in both passes, so only the mobile-number parts
                        // differ between them.
                        Assert.True(form.ButtonAuthorized(frmBaseDataForm.ACTION_EDIT));
                        Assert.Equal(right, Field<DevExpress.XtraGrid.Columns.GridColumn>(form, "colContactPhone").Visible);
                        // The phone editor and its label are checked in add mode, after DoAdd.
                        form.DoAdd(null);
                        Assert.Equal(right, Field<BaseEdit>(form, "txtContactPhone").Visible);
                        Assert.Equal(right, Field<Control>(form, "lblContactPhone").Visible);
                    }
                    finally { form.Dispose(); }
                }
            }
            finally
            {
                // Login restores the admin rights before cleanup, so later tests do not run as the
                // tagged account.
                Login();
                Sql(sys, "DELETE FROM tb_MyRoleActions WHERE RoleID = @Role", false, "@Role", tag);
                Sql(sys, "DELETE FROM tb_MyUserRoles WHERE RoleID = @Role", false, "@Role", tag);
            }
        }
    }
}
