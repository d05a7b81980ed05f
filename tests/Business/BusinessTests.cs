/*
 * Runs the business layer end to end against the test database. It covers login, the save,
 * read-back, update and delete of a base-data record, and the same steps for a sales document with
 * a detail line. It also runs the same commands through both SQL Server and MySQL and checks the
 * administrator's menu permissions. Each test starts from Session and deletes the records it
 * creates.
 */
using System;
using System.Data;
using DRAROVIO.Business;
using DRAROVIO.Business.BLL_Permission;
using DRAROVIO.Common;
using DRAROVIO.Core;
using DRAROVIO.Core.Common;
using DRAROVIO.DataAccess;
using DRAROVIO.DB;
using DRAROVIO.Tests.Core;
using DRAROVIO.Interfaces;
using DRAROVIO.Models;
using Xunit;

namespace DRAROVIO.Tests.Business
{
    public class BusinessTests
    {
        [Fact]
        public void LoginTakesTheSeededAdministratorAndRefusesAWrongPassword()
        {
            Session.LoadSystemDatabase();
            // A wrong password is refused by a CustomException carrying the login-failure text.
            Exception ex = Assert.Throws<CustomException>(() => new LoginSystemAuth().Login(Session.Admin("wrong")));
            Assert.Equal("登录失败，请检查用户名和密码！", ex.Message);

            Assert.True(new LoginSystemAuth().Login(Session.Admin("admin")));
            Assert.Equal("admin", Loginer.CurrentUser.Account);
            Assert.Equal(Session.DataSet, Loginer.CurrentUser.DBID);
            Assert.True(Loginer.CurrentUser.IsAdmin());
            // The current user holds the password encrypted, in the form
            // KeyProvider.Default.Encrypt gives.
            Assert.Equal(KeyProvider.Default.Encrypt("admin"), Loginer.CurrentUser.Password);

            // The lock screen compares the same rule against the stored password.
            Assert.True(new bllUser().TryLogin("admin", KeyProvider.Default.Encrypt("admin")));
            // Encrypting "Admin" with a capital gives a different value that must not log in, so
            // the comparison is case-sensitive.
            Assert.False(new bllUser().TryLogin("admin", KeyProvider.Default.Encrypt("Admin")));
        }

        [Fact]
        public void BaseDataRecordIsNumberedSavedReadBackAndDeleted()
        {
            Session.Start();
            bllDrivers bll = new bllDrivers();
            // The test sets no driver number itself; the number Update generates is read from
            // LastGeneratedKey and must start with J.
            bll.CreateDataBinder(null);
            DataRow row = bll.DataBinderRow;
            row[dt_Drivers.DriverName] = "张三";
            row[dt_Drivers.Phone] = "13800000000";
            Assert.True(bll.Update());

            string no = bll.DataDictBridge.LastGeneratedKey;
            Assert.StartsWith("J", no);
            Assert.True(bll.CheckNoExists(no));
            DataTable saved = bll.GetDataByKey(no);
            Assert.Equal("张三", saved.Rows[0][dt_Drivers.DriverName]);

            saved.Rows[0][dt_Drivers.Phone] = "13900000000";
            DataSet changes = new DataSet();
            // DataTable.Copy keeps the row's Modified state, so the copy in a new DataSet still
            // carries the phone change for Update.
            changes.Tables.Add(saved.Copy());
            Assert.True(bll.Update(changes));
            Assert.Equal("13900000000", bll.GetDataByKey(no).Rows[0][dt_Drivers.Phone]);

            Assert.True(bll.Delete(no));
            Assert.False(bll.CheckNoExists(no));
        }

        [Fact]
        public void DocumentGetsItsNumberSavesWithDetailsAndIsApproved()
        {
            Session.Start();
            bllSO bll = new bllSO();
            // The key "-" is loaded before NewBusiness, the same order the query tests' Save
            // helper keeps; only then are the head row and detail table filled in.
            bll.GetDataByKey("-", true);
            bll.NewBusiness();
            bll.DataBindRow[tb_SO.CustomerCode] = "C900";
            bll.DataBindRow[tb_SO.CustomerName] = "测试客户";
            DataTable detail = bll.CurrentBusiness.Tables[tb_SODetail.__TableName];
            DataRow line = detail.NewRow();
            line[tb_SODetail.ProductCode] = "P1";
            line[tb_SODetail.Qty] = 12.5m;
            detail.Rows.Add(line);

            SaveResult result = bll.Update(bll.CreateSaveData(bll.CurrentBusiness));
            Assert.True(result.Success);
            Assert.StartsWith("S900", result.DocNo);

            DataSet saved = bll.GetDataByKey(result.DocNo, false);
            // The test set neither the period nor the line's document number, yet the saved head
            // takes the current period and the detail line takes the head's number.
            Assert.Equal(CommonData.Current_Period, saved.Tables[tb_SO.__TableName].Rows[0][tb_SO.Period]);
            Assert.Single(saved.Tables[tb_SODetail.__TableName].Rows);
            Assert.Equal(result.DocNo, saved.Tables[tb_SODetail.__TableName].Rows[0][tb_SODetail.DocNo]);
            Assert.Equal(12.5m, Convert.ToDecimal(saved.Tables[tb_SODetail.__TableName].Rows[0][tb_SODetail.Qty]));

            DataRow head = saved.Tables[tb_SO.__TableName].Rows[0];
            Assert.False(bll.IsApproved(head));
            // Approval is checked on a fresh read, so the approved state must be stored and not
            // only set on the row in hand.
            bll.Approval(head);
            Assert.True(bll.IsApproved(bll.GetDataByKey(result.DocNo, false).Tables[tb_SO.__TableName].Rows[0]));

            Assert.True(bll.Delete(result.DocNo));
            Assert.False(bll.CheckNoExists(result.DocNo));
        }

        [Theory]
        [InlineData(DatabaseType.SqlServer)]
        [InlineData(DatabaseType.MySQL)]
        public void CommandsFromTheOrmAttributesSaveThroughEitherDatabase(DatabaseType type)
        {
            Session.Start();
            dalBaseDataDict dal = new dalBaseDataDict(Loginer.CurrentUser, typeof(dt_Drivers));
            dal.Database = DatabaseFactory.CreateDatabase(type, TestDb.ConnectionString(type, "DyeingFactory_Business"));
            // Each database type gets a key of its own, so the two runs of the theory never touch
            // each other's row. The Delete that follows clears any row left by an earlier run.
            string no = "T" + (int)type;
            dal.Delete(no);

            // A key not yet saved still gives a table with its columns; the new row added to its
            // copy is what Update inserts.
            DataTable table = dal.GetDataByKey(no).Copy();
            table.Rows.Add(table.NewRow());
            table.Rows[0][dt_Drivers.DriverNo] = no;
            table.Rows[0][dt_Drivers.DriverName] = "李四";
            DataSet data = new DataSet();
            data.Tables.Add(table);
            Assert.True(dal.Update(data));
            Assert.Equal(no, dal.LastGeneratedKey);

            // AcceptChanges marks the inserted row Unchanged, so the next Update sends only the
            // phone change as an update, not a second insert. The same step before the last Update
            // leaves only the deletion to send.
            table.AcceptChanges();
            table.Rows[0][dt_Drivers.Phone] = "123";
            Assert.True(dal.Update(data));
            Assert.Equal("123", dal.GetDataByKey(no).Rows[0][dt_Drivers.Phone]);

            table.AcceptChanges();
            table.Rows[0].Delete();
            Assert.True(dal.Update(data));
            Assert.False(dal.CheckNoExists(no));
        }

        [Fact]
        public void AdministratorsMenusAuthorizeTheMainWindowMenus()
        {
            Session.Start();
            SystemSecurity.SystemAuthentication.UserAuthorities = new bllPermission().GetUserAuthorities("admin");
            Assert.True(SystemSecurity.SystemAuthentication.Authorized("menuItemRole"));
            Assert.False(SystemSecurity.SystemAuthentication.Authorized("menuNoSuchItem"));
            Assert.Equal(111, new dalPermission(Loginer.CurrentUser).GetUserActions("admin", "menuItemRole"));

            var menus = new System.Windows.Forms.MenuStrip();
            var role = new System.Windows.Forms.ToolStripMenuItem { Name = "menuItemRole" };
            var other = new System.Windows.Forms.ToolStripMenuItem { Name = "menuNoSuchItem" };
            menus.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { role, other });
            // SetMenuAuthority enables the item the administrator is authorized for and disables
            // the other.
            SystemSecurity.SystemAuthentication.SetMenuAuthority(menus);
            Assert.True(role.Enabled);
            Assert.False(other.Enabled);
        }
    }
}
